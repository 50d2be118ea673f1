using System;

/// <summary>
/// The player's own data saved in QuizU.np: the token count.
/// </summary>
[Serializable]
public class UserData
{
	public const int startCoin = 100;

	public int coin = startCoin;

	/// <summary>
	/// Back to the tokens a new game starts with.
	/// </summary>
	public void reset ()
	{
		coin = startCoin;
	}
}
