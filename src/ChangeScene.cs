/*
 * Loads the scene named in NextScene directly, either when this object is clicked and released or
 * when goScene is called.
 */
using UnityEngine;

public class ChangeScene : MonoBehaviour {

	public string NextScene;

	void Start () {
	
	}

	void Update () {
	}

	void OnMouseUp(){
		goScene ();
	}

	public void goScene(){
		UnityEngine.SceneManagement.SceneManager.LoadScene(NextScene);
	}
}
