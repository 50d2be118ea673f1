/*
 * On click, categories and user data are reset and saved before the current selection is nulled
 * and the Setting scene loads, so the file holds cleared progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ResetGame : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseUp(){
		SetUpGame.KategoriItems = ListSoal.KategoriItemsOri;
		for(int i=0;i<SetUpGame.KategoriItems.Count;i++)
			SetUpGame.KategoriItems[i].reset();
		SetUpGame.UData.reset ();
		SaveLoadData.SaveData();
		SetUpGame.currKat = null;
		SetUpGame.currLvl = null;
		SetUpGame.currSoal = null;
		SceneManager.LoadScene ("Setting");
	}
}
