/*
 * Holds achievement identifiers as named string constants, so other code can refer to each
 * achievement by a readable name instead of by its literal value. The class has no state and no
 * methods, and every member is a public const string. Ten constants cover completed levels 1 to 10
 * of the animanga category and ten cover western. Five cover indonesian. Twelve more cover one-off
 * actions such as sharing, rating, asking friends, and the first use of clues, reveal words or
 * auto answer.
 */
namespace Quizy
{
	/// <summary>
	/// Because every member is const, the C# compiler copies each value into any assembly that uses
	/// it. Changing a value here therefore takes effect elsewhere only after that assembly is
	/// rebuilt.
	/// </summary>
	public static class GPGSIds
	{
		/// <summary>
		/// The members are not sorted by category or level. Order has no effect, since each one is
		/// reached only by its name.
		/// </summary>
		public const string achievement_animanga_level_7_completed = "YOUR_ACHIEVEMENT_ID_ANIMANGA_LEVEL_7";

		public const string achievement_western_level_6_completed = "YOUR_ACHIEVEMENT_ID_WESTERN_LEVEL_6";

		public const string achievement_share_twitter = "YOUR_ACHIEVEMENT_ID_SHARE_TWITTER";

		public const string achievement_share_facebook = "YOUR_ACHIEVEMENT_ID_SHARE_FACEBOOK";

		public const string achievement_western_level_1_completed = "YOUR_ACHIEVEMENT_ID_WESTERN_LEVEL_1";

		public const string achievement_indonesian_level_3_completed = "YOUR_ACHIEVEMENT_ID_INDONESIAN_LEVEL_3";

		public const string achievement_rate_me = "YOUR_ACHIEVEMENT_ID_RATE_ME";

		public const string achievement_animanga_level_9_completed = "YOUR_ACHIEVEMENT_ID_ANIMANGA_LEVEL_9";

		public const string achievement_western_level_8_completed = "YOUR_ACHIEVEMENT_ID_WESTERN_LEVEL_8";

		public const string achievement_use_reveal_words_for_first_time = "YOUR_ACHIEVEMENT_ID_USE_REVEAL_WORDS";

		public const string achievement_western_level_3_completed = "YOUR_ACHIEVEMENT_ID_WESTERN_LEVEL_3";

		public const string achievement_yeay_first_quiz = "YOUR_ACHIEVEMENT_ID_FIRST_QUIZ";

		public const string achievement_western_level_10_completed = "YOUR_ACHIEVEMENT_ID_WESTERN_LEVEL_10";

		public const string achievement_western_level_5_completed = "YOUR_ACHIEVEMENT_ID_WESTERN_LEVEL_5";

		public const string achievement_animanga_level_4_completed = "YOUR_ACHIEVEMENT_ID_ANIMANGA_LEVEL_4";

		public const string achievement_ohh_this_how_to_play = "YOUR_ACHIEVEMENT_ID_HOW_TO_PLAY";

		public const string achievement_indonesian_level_5_completed = "YOUR_ACHIEVEMENT_ID_INDONESIAN_LEVEL_5";

		public const string achievement_animanga_level_10_completed = "YOUR_ACHIEVEMENT_ID_ANIMANGA_LEVEL_10";

		public const string achievement_animanga_level_6_completed = "YOUR_ACHIEVEMENT_ID_ANIMANGA_LEVEL_6";

		public const string achievement_ask_your_friends_in_twitter = "YOUR_ACHIEVEMENT_ID_ASK_FRIENDS_TWITTER";

		public const string achievement_animanga_level_1_completed = "YOUR_ACHIEVEMENT_ID_ANIMANGA_LEVEL_1";

		public const string achievement_indonesian_level_2_completed = "YOUR_ACHIEVEMENT_ID_INDONESIAN_LEVEL_2";

		public const string achievement_animanga_level_8_completed = "YOUR_ACHIEVEMENT_ID_ANIMANGA_LEVEL_8";

		public const string achievement_western_level_7_completed = "YOUR_ACHIEVEMENT_ID_WESTERN_LEVEL_7";

		public const string achievement_animanga_level_3_completed = "YOUR_ACHIEVEMENT_ID_ANIMANGA_LEVEL_3";

		public const string achievement_western_level_2_completed = "YOUR_ACHIEVEMENT_ID_WESTERN_LEVEL_2";

		public const string achievement_ask_your_friends_in_facebook = "YOUR_ACHIEVEMENT_ID_ASK_FRIENDS_FACEBOOK";

		public const string achievement_indonesian_level_4_completed = "YOUR_ACHIEVEMENT_ID_INDONESIAN_LEVEL_4";

		/// <summary>
		/// The trailing underscore is part of the identifier, so every reference must include it.
		/// The same holds for the next constant.
		/// </summary>
		public const string achievement_hello_there_ = "YOUR_ACHIEVEMENT_ID_HELLO_THERE";

		public const string achievement_let_me_contributed_in_this_game_ = "YOUR_ACHIEVEMENT_ID_CONTRIBUTE";

		public const string achievement_western_level_9_completed = "YOUR_ACHIEVEMENT_ID_WESTERN_LEVEL_9";

		public const string achievement_western_level_4_completed = "YOUR_ACHIEVEMENT_ID_WESTERN_LEVEL_4";

		public const string achievement_use_clue_for_first_time = "YOUR_ACHIEVEMENT_ID_USE_CLUE";

		public const string achievement_animanga_level_2_completed = "YOUR_ACHIEVEMENT_ID_ANIMANGA_LEVEL_2";

		public const string achievement_animanga_level_5_completed = "YOUR_ACHIEVEMENT_ID_ANIMANGA_LEVEL_5";

		public const string achievement_use_auto_answer_for_first_time = "YOUR_ACHIEVEMENT_ID_USE_AUTO_ANSWER";

		/// <summary>
		/// Indonesian stops at level 5, unlike the ten levels of the other two categories. Code
		/// that names a higher indonesian level will not compile.
		/// </summary>
		public const string achievement_indonesian_level_1_completed = "YOUR_ACHIEVEMENT_ID_INDONESIAN_LEVEL_1";
	}
}
