using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Checks the answer typed for the current question when the input field is submitted.
/// </summary>
public class AnswerCheck : MonoBehaviour {

	public InputField answerField;
	public Text infoText;

	void Start () {
		answerField.onEndEdit.AddListener (checkAnswer);
	}

	/// <summary>
	/// Compares the answer, trimmed and ignoring case and extra spaces, with the correct answers,
	/// then with the almost answers.
	/// </summary>
	public void checkAnswer(string answer){
		SoalItem soal = SetUpGame.currSoal;
		string typed = normalize (answer);
		if (typed == string.Empty) {
			infoText.text = "Type your answer first";
		} else if (matches (soal.itemCorrect, typed)) {
			correctAnswer (soal);
		} else if (matches (soal.itemAlmost, typed)) {
			infoText.text = "Almost! Check your spelling";
		} else {
			soal.itemAttempt++;
			infoText.text = "Wrong, try again";
		}
	}

	/// <summary>
	/// Answers with the first correct answer, through the same check as a typed one.
	/// </summary>
	public void autoAnswer(){
		checkAnswer (SetUpGame.currSoal.itemCorrect [0]);
	}

	/// <summary>
	/// Shows the question answered: its first correct answer in the field, and no more typing.
	/// </summary>
	public void doneTemplate(){
		LoadGambar.isCorrect = true;
		answerField.text = SetUpGame.currSoal.itemCorrect [0];
		answerField.interactable = false;
		infoText.text = "Correct! " + SetUpGame.currSoal.itemName;
	}

	void correctAnswer(SoalItem soal){
		soal.boolDone = true;
		LevelItem lvl = SetUpGame.currLvl;
		// A level is done once all its questions are; the category counts it once.
		if (!lvl.itemDone && lvl.SoalItems.TrueForAll (s => s.boolDone)) {
			SetUpGame.currKat.itemDone++;
			lvl.DoneItem (true);
		}
		SetUpGame.googleAnalytics.LogEvent (
			"soal",
			"correct",
			SetUpGame.currKat.itemName + " " + lvl.itemName + " " + soal.itemName,
			soal.itemAttempt + 1);
		SaveLoadData.SaveData ();
		doneTemplate ();
	}

	static bool matches(string[] answers, string typed){
		foreach (string answer in answers) {
			if (answer.Trim () != string.Empty && normalize (answer) == typed)
				return true;
		}
		return false;
	}

	static string normalize(string answer){
		return string.Join (" ", answer.ToLowerInvariant ().Split ((char[])null, System.StringSplitOptions.RemoveEmptyEntries));
	}
}
