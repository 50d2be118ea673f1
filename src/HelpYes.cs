/*
 * Carries out the help option currently offered by KeyboardGambar once the player confirms it. The
 * option is chosen by comparing KeyboardGambar.title with fixed strings, so these must match the
 * titles given to setDesc. Coins are checked against the cost first. If there are too few, the
 * not-enough message, the more-coins object and a blocking stopper are shown, and activeFalse
 * hides the last two again.
 */
using UnityEngine;

public class HelpYes : MonoBehaviour {

	public KeyboardGambar scriptKeyboardG;
	public AnswerCheck scriptAnswerCheck;

	public GameObject moreCoin;
	public GameObject stopper;

	void Start () {
	
	}

	void Update () {
	
	}

	public void UseHelp(){

		// This check covers every option, including the social ones whose branches deduct nothing.
		if(SetUpGame.UData.coin >= scriptKeyboardG.cost){

		if (scriptKeyboardG.title == "Auto Answer"){
			SetUpGame.UData.coin -= scriptKeyboardG.cost;
			scriptAnswerCheck.autoAnswer();
			// Clearing with cost 0 before autoCloseDesc leaves the panel empty for the next offer.
			scriptKeyboardG.setDesc(string.Empty,string.Empty,0);
			scriptKeyboardG.autoCloseDesc();
				UnityEngine.Social.ReportProgress (SetUpGame.ACauto,100.0f,  (bool success) => {
				});
		} else if (scriptKeyboardG.title == "Clue"){
			// Clue and reveal are charged once per question. When the flag is already set, nothing
			// is deducted, but the analytics event and save below still run.
			if(!SetUpGame.currSoal.boolClue){
				SetUpGame.UData.coin -= scriptKeyboardG.cost;
				// clueRevealDesc hides the yes/no buttons and sets yesNo false, so the bought text
				// is shown without a confirm prompt.
				scriptKeyboardG.clueRevealDesc ("Clue",SetUpGame.currSoal.itemClue);
				SetUpGame.currSoal.ClueItem(true);
					UnityEngine.Social.ReportProgress (SetUpGame.ACclue,100.0f,  (bool success) => {
					});
			}
		} else if (scriptKeyboardG.title == "Reveal Letters"){
			if(!SetUpGame.currSoal.boolReveal){
				SetUpGame.UData.coin -= scriptKeyboardG.cost;
				scriptKeyboardG.clueRevealDesc ("Reveal Letters",SetUpGame.currSoal.itemReveal);
				SetUpGame.currSoal.RevealItem(true);
					UnityEngine.Social.ReportProgress (SetUpGame.ACreveal,100.0f,  (bool success) => {
					});
			}
		} else if (scriptKeyboardG.title == "Ask Facebook's friends") {
			scriptKeyboardG.FBAsk();
		} else if (scriptKeyboardG.title == "Ask Twitter's friends") {
			scriptKeyboardG.TwitterAsk();
				SetUpGame.googleAnalytics.LogSocial (
					"twiter",  
					"askShare", 
					SetUpGame.currKat.itemName + " " + SetUpGame.currLvl.itemName + " " + SetUpGame.currSoal.itemName);
		} else if (scriptKeyboardG.title == "Share Screenshot") {
			scriptKeyboardG.ShareAll();
				SetUpGame.googleAnalytics.LogSocial (
					"shareAll",  
					"askShare", 
					SetUpGame.currKat.itemName + " " + SetUpGame.currLvl.itemName + " " + SetUpGame.currSoal.itemName);
		}

		SetUpGame.googleAnalytics.LogEvent (
			"help",  
			"use", 
			scriptKeyboardG.title + "on " + SetUpGame.currKat.itemName + " " + SetUpGame.currLvl.itemName + " " + SetUpGame.currSoal.itemName,
			1);

		// Saves after every confirmed option, which persists any coin deduction.
		SaveLoadData.SaveData();

		} else {

			scriptKeyboardG.notEnoughGO.SetActive(true);

			moreCoin.SetActive(true);
			stopper.SetActive(true);

		}
	}

	public void activeFalse(){
		moreCoin.SetActive(false);
		stopper.SetActive(false);
	}
}
