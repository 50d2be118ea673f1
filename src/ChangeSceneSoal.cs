/*
 * Lets a question tile inside a scrolling list act as a button without blocking scrolling. Presses
 * go to the ScrollSoal two levels up, and a release either opens the question or hands back to the
 * scroller.
 */
using UnityEngine;

public class ChangeSceneSoal : MonoBehaviour {

	SoalScene scriptSoalscene;
	ScrollSoal scriptScroll;

	void Start () {
		scriptSoalscene = gameObject.GetComponent <SoalScene>();
		// The ScrollSoal is looked up on the grandparent, so this object must sit exactly two
		// levels below it.
		scriptScroll = transform.parent.parent.GetComponent<ScrollSoal>();
	}

	void Update () {
	
	}

	void OnMouseDown(){
		scriptScroll.OnMouseDown();
	}

	void OnMouseUp(){
		// If the scroller reports movement, the touch was a drag, so the release goes to the
		// scroller instead of opening JawabSoal.
		if(!scriptScroll.getMove()){
			goScene ();
			scriptSoalscene.setGlobalSoal();
		} else {
			scriptScroll.OnMouseUp();
		}
	}

	public void goScene(){
		SetUpGame.nextSceneLoad = "JawabSoal";
		UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
	}
}
