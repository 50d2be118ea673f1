/*
 * Swaps the button sprite between btnDown and btnUp on press and release. On release it stores
 * NextScene in SetUpGame.nextSceneLoad and loads LoadingScene instead of the target scene itself.
 */
using UnityEngine;

public class ButtonChangeScene : MonoBehaviour {

	public string NextScene;
	public Sprite btnUp;
	public Sprite btnDown;

	SpriteRenderer spRender;

	void Start () {
		spRender = gameObject.GetComponent<SpriteRenderer>();
		spRender.sprite = btnUp;
	}

	void Update () {
	
	}

	void OnMouseDown()
	{
		spRender.sprite = btnDown;
	}

	void OnMouseUp()
	{
		spRender.sprite = btnUp;
		SetUpGame.nextSceneLoad = NextScene;
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
	}
}
