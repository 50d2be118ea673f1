/*
 * Reports the helloThere achievement, shows the AdMob banner on Android except in the MainMenu and
 * Credit scenes, quits on the Cancel button on Android, and saves all progress when the app quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class QuitApp : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Social.ReportProgress (SetUpGame.helloThere, 100.0, (bool success) => {
		});

		if (Application.platform == RuntimePlatform.Android) {
			if (SceneManager.GetActiveScene ().name == "MainMenu" || SceneManager.GetActiveScene ().name == "Credit")
				AdMobLoad.bannerView.Hide ();
			else
				AdMobLoad.bannerView.Show ();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetButtonDown("Cancel")&& Application.platform == RuntimePlatform.Android) {
			Application.Quit();
		}
	}

	void OnApplicationQuit () {
		SaveLoadData.SaveData();
	}
}
