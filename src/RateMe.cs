using UnityEngine;


public class RateMe : MonoBehaviour {
	public string URL;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseUp(){
		Application.OpenURL(SetUpGame.RateURL);
		// The achievement is reported when the page opens, whether or not the player rates.
		Social.ReportProgress (SetUpGame.ACRate, 100.0, (bool success) => {
		});
	}
}
