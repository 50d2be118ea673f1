/*
 * A button that swaps between up and down sprites and on release stores NextScene in
 * SetUpGame.nextSceneLoad before loading LoadingScene; it also hides onlyAndroid on Android and
 * shows it elsewhere.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OnlyAndroid : MonoBehaviour {
	public GameObject onlyAndroid ;
	public string NextScene;
	public Sprite btnUp, btnDown;
	private SpriteRenderer spRender;
	// Use this for initialization
	void Start () {
		if (Application.platform == RuntimePlatform.Android) {
			onlyAndroid.SetActive (false);
		} else {
			onlyAndroid.SetActive (true);
		}
		spRender = gameObject.GetComponent<SpriteRenderer>();
		spRender.sprite = btnUp;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		spRender.sprite = btnDown;
	}

	void OnMouseUp(){
		spRender.sprite = btnUp;
		SetUpGame.nextSceneLoad = NextScene;
		SceneManager.LoadScene ("LoadingScene");
	}
}
