/*
 * Holds one question: fixed data passed to the constructor, and progress the player builds up,
 * which is the bought clue and reveal, the done flag and the count of wrong attempts. reset clears
 * only the progress and leaves the question data as it was.
 */
using System;

/// <summary>
/// One question: its picture, answers, bought hints and progress.
/// </summary>
[Serializable]
public class SoalItem
{
	public int itemID;
	public string itemName;
	public string itemPic;
	public int itemKat;
	public int itemLvl;
	public string[] itemCorrect;
	public string[] itemAlmost;
	public string itemReveal;
	public string itemClue;
	public bool boolClue;
	public bool boolReveal;
	/// <summary>
	/// AnswerCheck sets this on a correct answer, and a level counts as done once this is true for
	/// every one of its questions.
	/// </summary>
	public bool boolDone;
	/// <summary>
	/// Raised on each wrong answer. The analytics event sends it plus one, so a question answered
	/// on the first try logs 1.
	/// </summary>
	public int itemAttempt;

	public SoalItem (int itemID, string itemName, string itemPic, int itemKat, int itemLvl, string[] itemCorrect, string[] itemAlmost, string itemReveal, string itemClue)
	{
		this.itemID = itemID;
		this.itemName = itemName;
		this.itemPic = itemPic;
		this.itemKat = itemKat;
		this.itemLvl = itemLvl;
		this.itemCorrect = itemCorrect;
		this.itemAlmost = itemAlmost;
		this.itemReveal = itemReveal;
		this.itemClue = itemClue;
	}

	public void ClueItem (bool boolClue)
	{
		this.boolClue = boolClue;
	}

	public void RevealItem (bool boolReveal)
	{
		this.boolReveal = boolReveal;
	}

	/// <summary>
	/// Clears bought hints, the done mark and the attempts.
	/// </summary>
	public void reset ()
	{
		boolClue = false;
		boolReveal = false;
		boolDone = false;
		itemAttempt = 0;
	}
}
