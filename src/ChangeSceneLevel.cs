using UnityEngine;

/// <summary>
/// Level tile that opens its question list only on a tap, not a scroll drag, and only when unlocked.
/// </summary>
public class ChangeSceneLevel : MonoBehaviour {

	LevelScene scriptLevelScene;
	ScrollDown scriptScroll;

	void Start () {
		scriptLevelScene = gameObject.GetComponent <LevelScene>();
		scriptScroll = transform.parent.GetComponent<ScrollDown>();
	}

	void OnMouseDown(){
		// The press goes to the parent scroll so a drag can start on a tile.
		scriptScroll.OnMouseDown();
	}

	void OnMouseUp(){
		// A locked level (the lock star) keeps the player here, like a drag does.
		bool locked = scriptLevelScene.lvlItem.itemMin > SetUpGame.currKat.itemDone;
		if(!scriptScroll.getMove() && !locked){
			scriptLevelScene.setGlobalLevel();
			// A new question list opens on its first page.
			SetUpGame.posDaftarSoal = 0;
			goScene ();
		} else {
			scriptScroll.OnMouseUp();
		}
	}

	public void goScene(){
		SetUpGame.nextSceneLoad = "DaftarSoal";
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
	}
}
