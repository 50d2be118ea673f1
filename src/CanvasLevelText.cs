/*
 * Shows the current level's number in this object's UI Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasLevelText : MonoBehaviour {
	
	Text lvlText;
	
	void Start () {
		lvlText = gameObject.GetComponent <Text>();
		// itemID counts from zero, so level 0 is shown as 1.
		lvlText.text = (SetUpGame.currLvl.itemID + 1).ToString();
	}

	void Update () {
			
	}
}
