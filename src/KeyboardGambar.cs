/*
 * Controls the question screen's picture and help panel. Each frame, unless the answer is correct,
 * it shrinks the picture and moves the indicator while the on-screen keyboard is open. It restores
 * them when the keyboard closes and no description is open. openDesc and closeDesc switch between
 * a shrunk layout showing a help description and the normal layout, also moving the answer box and
 * bottom box; setDesc fills the text first. It also posts help requests to Facebook and Twitter
 * and shares a screenshot through Android's share sheet.
 */
using UnityEngine;
using System.Collections;

public class KeyboardGambar : MonoBehaviour {

	private const string Address = "http://twitter.com/intent/tweet";

	/// <summary>
	/// Scale used for the picture while the keyboard or a description is open; oriPic keeps the
	/// scale found at Start.
	/// </summary>
	public Vector3 smallPic;
	private Vector3 oriPic;

	public Transform indicator;
	private Vector3 oriPosIndi;
	/// <summary>
	/// smallPosIndi is the indicator's starting position with x set to 0.
	/// </summary>
	private Vector3 smallPosIndi;

	private Vector3 answerBoxPos;
	private Vector3 botBoxPos;

	public Transform helpBig;
	public Transform helpSmall;
	public Transform normalPic;
	public Transform btnYes;
	public Transform btnNo;

	public RectTransform answerBox;
	public RectTransform botBox;

	/// <summary>
	/// Local y positions for the answer box and bottom box while a description is open; the
	/// original values are read at Start.
	/// </summary>
	public float ansSmallBoxPosY;
	public float botSmallBoxPosY;

	private float ansOriBoxPosY;
	private float botOriBoxPosY;

	/// <summary>
	/// True while a help description is open, which stops Update from restoring the normal layout.
	/// </summary>
	private bool isDesc;

	public UnityEngine.UI.Text titleText;
	public UnityEngine.UI.Text descText;
	public string title;
	private string desc;
	/// <summary>
	/// Decides whether openDesc shows the yes/no buttons; setDesc sets it true and clueRevealDesc
	/// sets it false.
	/// </summary>
	private bool yesNo = true;
	public int cost;

	public GameObject notEnoughGO;

	/// <summary>
	/// Stops ShareAll from starting a second screenshot while one is running.
	/// </summary>
	bool isProcessing=false;

	void Start () {
		isDesc = false;
		// Original scale and positions are captured here, so the layout must be in its normal
		// state when Start runs.
		oriPic = gameObject.transform.localScale;
		oriPosIndi = indicator.position;

		// Only y is changed later, and the whole copied Vector3 is written back each time, since
		// Vector3 is a value type.
		answerBoxPos = answerBox.transform.localPosition;
		ansOriBoxPosY = answerBoxPos.y;

		botBoxPos = botBox.transform.localPosition;
		botOriBoxPosY = botBoxPos.y;

		smallPosIndi = indicator.position;
		smallPosIndi.x = 0f;
	}
	
	void Update () {
		// Once the answer is correct, Update leaves the layout untouched.
		if (!LoadGambar.isCorrect){
			if(TouchScreenKeyboard.visible){
				gameObject.transform.localScale = smallPic;
				indicator.transform.position = smallPosIndi;
				helpBig.gameObject.SetActive(false);
				helpSmall.gameObject.SetActive(true);
				normalPic.gameObject.SetActive(true);
			} else if (!isDesc){
				gameObject.transform.localScale = oriPic;
				indicator.transform.position = oriPosIndi;
				helpBig.gameObject.SetActive(true);
				helpSmall.gameObject.SetActive(false);
				normalPic.gameObject.SetActive(false);
			}
		}
	}

	public void openDesc(){
		isDesc = true;
		gameObject.transform.localScale = smallPic;
		indicator.transform.position = smallPosIndi;
		helpBig.gameObject.SetActive(false);
		helpSmall.gameObject.SetActive(true);
		normalPic.gameObject.SetActive(true);
		answerBoxPos.y = ansSmallBoxPosY;
		answerBox.transform.localPosition = answerBoxPos;
		botBoxPos.y = botSmallBoxPosY;
		botBox.transform.localPosition = botBoxPos;
		// openDesc only turns the buttons on; hiding them is left to clueRevealDesc.
		if (yesNo){
			btnYes.gameObject.SetActive(true);
			btnNo.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Reverses openDesc's layout changes but leaves btnYes and btnNo as they are.
	/// </summary>
	public void closeDesc(){	
		isDesc = false;
		gameObject.transform.localScale = oriPic;
		indicator.transform.position = oriPosIndi;
		helpBig.gameObject.SetActive(true);
		helpSmall.gameObject.SetActive(false);
		normalPic.gameObject.SetActive(false);
		answerBoxPos.y = ansOriBoxPosY;
		answerBox.transform.localPosition = answerBoxPos;
		botBoxPos.y = botOriBoxPosY;
		botBox.transform.localPosition = botBoxPos;
	}

	public void setDesc(string title, string desc, int cost){
		this.title = title;
		this.desc = desc;
		this.cost = cost;
		titleText.text = this.title;
		// For example, desc "Shows a hint" with cost 10 becomes "Shows a hint", a line break, then
		// "Cost 10 Token".
		descText.text = this.desc + "\nCost " + this.cost + " Token";
		yesNo = true;
	}

	/// <summary>
	/// Like closeDesc, but leaves helpBig as it is and does not move the answer box back.
	/// </summary>
	public void autoCloseDesc(){
		isDesc = false;
		gameObject.transform.localScale = oriPic;
		indicator.transform.position = oriPosIndi;
		helpSmall.gameObject.SetActive(false);
		normalPic.gameObject.SetActive(false);
		botBoxPos.y = botOriBoxPosY;
		botBox.transform.localPosition = botBoxPos;
	}

	/// <summary>
	/// Replaces the description with the bought clue or revealed letters, without a cost line, and
	/// hides the confirm buttons.
	/// </summary>
	public void clueRevealDesc(string title, string desc){
		this.title = title;
		this.desc = desc;
		titleText.text = this.title;
		descText.text = this.desc;
		btnYes.gameObject.SetActive(false);
		btnNo.gameObject.SetActive(false);
		yesNo = false;
	}
						
	// FACEBOOK SHARE

	void ShareCallback(Facebook.Unity.IShareResult result) {
		// Cancelled or failed shares are ignored. Any other result logs the share to analytics and
		// reports the ask-Facebook achievement, whether or not a post ID came back.
		if (result.Cancelled || !string.IsNullOrEmpty(result.Error)) {
		} else if (!string.IsNullOrEmpty(result.PostId)) {
			// Shared with a post identifier
				SetUpGame.googleAnalytics.LogSocial (
					"facebook",  
					"askShare", 
					SetUpGame.currKat.itemName + " " + SetUpGame.currLvl.itemName + " " + SetUpGame.currSoal.itemName);
				
				UnityEngine.Social.ReportProgress (SetUpGame.ACaskFB,100.0f,  (bool success) => {
				});
		}
		else {
			// Share succeeded without postID
				SetUpGame.googleAnalytics.LogSocial (
					"facebook",  
					"askShare", 
					SetUpGame.currKat.itemName + " " + SetUpGame.currLvl.itemName + " " + SetUpGame.currSoal.itemName);
			UnityEngine.Social.ReportProgress (SetUpGame.ACaskFB,100.0f,  (bool success) => {
			});
		}
	}

	/// <summary>
	/// Posts the ask-for-help feed share when logged in. Otherwise it starts a login whose callback
	/// calls FBAsk again once logged in.
	/// </summary>
	public void FBAsk(){
		if (Facebook.Unity.FB.IsLoggedIn){
		Facebook.Unity.FB.FeedShare(
				string.Empty,
			new System.Uri(SetUpGame.AskFBLink),
			SetUpGame.AskFBTitle,
			SetUpGame.AskFBLink,
			SetUpGame.AskFBDesc,
			new System.Uri(SetUpGame.getLinkShare()),
			string.Empty,
			ShareCallback
		);
		} else {
			FBAskLogin();
		}
	}

	public void TwitterAsk(){
		// Opens the tweet intent with URL-escaped text, link, related account and language. The
		// achievement is reported as soon as the page is opened, not after a tweet is confirmed.
		UnityEngine.Application.OpenURL(
			Address +
			"?text=" + WWW.EscapeURL("Help me answer this character! \nDownload now from Google Play and join the fun for FREE! #" + SetUpGame.gameName + string.Empty) +
			"&url=" + WWW.EscapeURL(SetUpGame.BitlyURL) +
			"&related=" + WWW.EscapeURL(SetUpGame.gameName) +
			"&lang=" + WWW.EscapeURL("en")
			);
			UnityEngine.Social.ReportProgress (SetUpGame.ACaskTwitter,100.0f,  (bool success) => {
			});
	}

	public void ShareAll(){
			if(!isProcessing)
				StartCoroutine(ShareScreenshot());
	}

	// FACEBOOK LOGIN

	private void AuthCallBack(Facebook.Unity.IResult result)
	{
		// A login error ends the flow with no retry.
		if (result.Error != null)
		{
		}
		else
		{
			// A login without an error but still not logged in asks again, unless the user cancelled it.
			if (Facebook.Unity.FB.IsLoggedIn){
				FBAsk();
			}
				else if (!result.Cancelled)
				FBAskLogin();
		}
	}

	public void FBAskLogin(){
		// Requests only the public_profile read permission.
		var perms = new System.Collections.Generic.List<string>(){"public_profile"};
		Facebook.Unity.FB.LogInWithReadPermissions(perms, AuthCallBack);
	}

	public IEnumerator ShareScreenshot () {
		
		// Set before the first yield, so StartCoroutine has already marked the share as running
		// when ShareAll returns and a repeat call is refused.
		isProcessing = true;
		
		// Wait till the last possible moment before screen rendering to hide the UI
		yield return new WaitForEndOfFrame();
		
		// Create a texture the size of the screen, RGB24 format
		Texture2D screenTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
		// ReadPixels copies the finished frame, which is why the coroutine waits for end of frame
		// before reading.
		screenTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
		screenTexture.Apply();
		
		byte[] dataToSave = screenTexture.EncodeToPNG();
		// The texture is destroyed once encoded, since only the PNG bytes are needed from here on.
		Destroy(screenTexture);
		
		// The file is named from the local time, down to the second, as
		// year-month-day-hourminutesecond.png, so two shares in the same second write to the same
		// file.
		string destination = System.IO.Path.Combine(Application.persistentDataPath,
		                                            System.DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".png");
		System.IO.File.WriteAllBytes(destination, dataToSave);
		
		if(!Application.isEditor) {
			AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
			intentObject.Call<AndroidJavaObject> ("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
			
			AndroidJavaClass uriClass = new AndroidJavaClass ("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject> ("parse","file://" + destination);
			
			// add declared objects for sharing
			intentObject.Call<AndroidJavaObject> ("putExtra", intentClass.GetStatic<string> ("EXTRA_STREAM"), uriObject);
			intentObject.Call<AndroidJavaObject> ("setType", "image/png");
			
			// get current activity
			AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject> ("currentActivity");
			
			// start activity
			AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject> 
				("createChooser", intentObject, "Quizy's Friends need help! Do you know this character?");
			currentActivity.Call ("startActivity", jChooser);
		}

		// Cleared once the chooser has been started, which allows another share.
		isProcessing = false;
		GetComponent<GUITexture>().enabled = true;
	}
	
}
