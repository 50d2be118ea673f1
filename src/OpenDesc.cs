/*
 * Opens the description panel for a hint button; the Clue button hides itself in the category
 * named Indonesia.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OpenDesc : MonoBehaviour {
	public KeyboardGambar scriptKeyboardG;
	public string title,desc;
	public int cost;
	// Use this for initialization
	void Start () {
		if(title == "Clue" && SetUpGame.currKat.itemName == "Indonesia"){
			gameObject.SetActive(false);
		}else{
			gameObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp(){
		if (title == "Clue") {
			// For Clue and Reveal Letters, an unbought hint shows its offer text and cost, while a
			// bought one shows the current question's stored text; other titles always show the
			// offer.
			if(!SetUpGame.currSoal.boolClue){
				scriptKeyboardG.setDesc (title, desc, cost);
				scriptKeyboardG.openDesc();
			}else{
				scriptKeyboardG.clueRevealDesc(title,SetUpGame.currSoal.itemClue);
				scriptKeyboardG.openDesc();
			}
		} else if (title == "Reveal Letters") {
			if(!SetUpGame.currSoal.boolReveal){
				scriptKeyboardG.setDesc (title, desc, cost);
				scriptKeyboardG.openDesc();
			}else{
				scriptKeyboardG.clueRevealDesc(title,SetUpGame.currSoal.itemReveal);
				scriptKeyboardG.openDesc();
			}
		} else {
			scriptKeyboardG.setDesc (title, desc, cost);
			scriptKeyboardG.openDesc();
		}
		// Cleared on every click so a not-enough message from earlier does not stay visible.
		scriptKeyboardG.notEnoughGO.SetActive (false);
	}
}
