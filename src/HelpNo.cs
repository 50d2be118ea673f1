/*
 * Cancels a help offer by clearing KeyboardGambar's title, description and cost, then restoring
 * its normal layout.
 */
using UnityEngine;

public class HelpNo : MonoBehaviour {

	public KeyboardGambar scriptKeyboardG;

	void Start () {
	
	}

	void Update () {
	
	}

	public void BackNormalPic(){
		scriptKeyboardG.setDesc(string.Empty, string.Empty, 0);
		scriptKeyboardG.closeDesc();
	}
}
