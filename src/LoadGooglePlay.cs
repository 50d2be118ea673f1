/*
 * Activates Google Play Games as the Social platform in Awake and signs the user in if needed, so
 * the achievement reported in Start, which runs after Awake, goes through it.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class LoadGooglePlay : MonoBehaviour {

	void Awake(){
		PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder ()
			.Build();

		PlayGamesPlatform.InitializeInstance(config);
		PlayGamesPlatform.DebugLogEnabled = false;
		PlayGamesPlatform.Activate();
		if (!Social.localUser.authenticated) {
			Social.localUser.Authenticate((bool success) => {
			});
		}
	}

	void Start(){
		Social.ReportProgress (SetUpGame.helloThere, 100.0, (bool success) => {
		});
	}


	// Update is called once per frame
	void Update () {
	
	}
}
