/*
 * Holds, as statics, the state every scene shares: the chosen category, level and question, the
 * player's tokens, the category list and the analytics object, plus fixed links and achievement
 * ids. The one instance lives in the first scene. Its Start copies the analytics reference it was
 * given into the static googleAnalytics and passes listSoal to SaveLoadData.LoadData. Screens fill
 * currKat, currLvl and currSoal as the player chooses, and later screens such as AnswerCheck read
 * them, so they are null until a choice has been made.
 */
using UnityEngine;
using System.Collections.Generic;
using Quizy;

/// <summary>
/// First scene: holds the game's shared state and settings, and loads the saved progress and the
/// question list on start.
/// </summary>
public class SetUpGame : MonoBehaviour {

	/// <summary>
	/// Target scene for LoadingScene; ChangeSceneLevel sets it to DaftarSoal just before loading
	/// LoadingScene.
	/// </summary>
	public static string nextSceneLoad;
	public static KategoriItem currKat;
	public static LevelItem currLvl;
	public static SoalItem currSoal;
	/// <summary>
	/// Created when the class loads, so a token count exists even before any saved data is read;
	/// UnityIAPLoad adds bought tokens here.
	/// </summary>
	public static UserData UData = new UserData();
	public static List<KategoriItem> KategoriItems = new List<KategoriItem>();
	/// <summary>
	/// Null until Start runs; AnswerCheck logs each correct answer through it.
	/// </summary>
	public static GoogleAnalyticsV4 googleAnalytics;
	// Page of the question list shown last, so coming back opens on the same page.
	public static int posDaftarSoal;

	public static string gameName = "Quizy";
	public static string AskFBLink = "https://example.com/quizy";
	public static string AskFBTitle = "Quizy's Friends need help!";
	public static string AskFBDesc = "Do you know this character? Help me answer it in Quizy.";
	public static string BitlyURL = "https://example.com/quizy";
	public static string RateURL = "market://details?id=com.example.quizy";
	public static string loadXMLURL = "https://example.com/quizy/ListSoal.xml";
	public static string picShareURL = "https://example.com/quizy/pic/";

	public static string helloThere = GPGSIds.achievement_hello_there_;
	public static string howPlay = GPGSIds.achievement_ohh_this_how_to_play;
	public static string ACRate = GPGSIds.achievement_rate_me;
	public static string ACauto = GPGSIds.achievement_use_auto_answer_for_first_time;
	public static string ACclue = GPGSIds.achievement_use_clue_for_first_time;
	public static string ACreveal = GPGSIds.achievement_use_reveal_words_for_first_time;
	public static string ACaskFB = GPGSIds.achievement_ask_your_friends_in_facebook;
	public static string ACaskTwitter = GPGSIds.achievement_ask_your_friends_in_twitter;

	// Indexed by level id, so level id 0 is "level 1 completed".
	public static string[] animanga = {
		GPGSIds.achievement_animanga_level_1_completed, GPGSIds.achievement_animanga_level_2_completed,
		GPGSIds.achievement_animanga_level_3_completed, GPGSIds.achievement_animanga_level_4_completed,
		GPGSIds.achievement_animanga_level_5_completed, GPGSIds.achievement_animanga_level_6_completed,
		GPGSIds.achievement_animanga_level_7_completed, GPGSIds.achievement_animanga_level_8_completed,
		GPGSIds.achievement_animanga_level_9_completed, GPGSIds.achievement_animanga_level_10_completed
	};
	/// <summary>
	/// Five entries, so only level ids 0 to 4 have an achievement here, while animanga and western
	/// hold ten each, ids 0 to 9.
	/// </summary>
	public static string[] indonesian = {
		GPGSIds.achievement_indonesian_level_1_completed, GPGSIds.achievement_indonesian_level_2_completed,
		GPGSIds.achievement_indonesian_level_3_completed, GPGSIds.achievement_indonesian_level_4_completed,
		GPGSIds.achievement_indonesian_level_5_completed
	};
	public static string[] western = {
		GPGSIds.achievement_western_level_1_completed, GPGSIds.achievement_western_level_2_completed,
		GPGSIds.achievement_western_level_3_completed, GPGSIds.achievement_western_level_4_completed,
		GPGSIds.achievement_western_level_5_completed, GPGSIds.achievement_western_level_6_completed,
		GPGSIds.achievement_western_level_7_completed, GPGSIds.achievement_western_level_8_completed,
		GPGSIds.achievement_western_level_9_completed, GPGSIds.achievement_western_level_10_completed
	};

	/// <summary>
	/// The Awal scene builder assigns both right after adding this script, before Start reads them.
	/// </summary>
	public ListSoal listSoal;
	public GoogleAnalyticsV4 analytics;

	void Start () {
		googleAnalytics = analytics;
		SaveLoadData.LoadData (listSoal);
	}

	/// <summary>
	/// Link to the current question's picture, shared with the ask-for-help story.
	/// </summary>
	public static string getLinkShare(){
		// Needs currKat and currSoal set. Both parts are URI-escaped, so a space in a category
		// name becomes %20, and .png is appended to the picture name.
		return picShareURL + System.Uri.EscapeDataString(currKat.itemName) + "/" + System.Uri.EscapeDataString(currSoal.itemPic) + ".png";
	}
}
