using UnityEngine;

public class MoreCoinActive : MonoBehaviour {
	public GameObject moreCoin;
	public GameObject stopper;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The stopper is always toggled together with the moreCoin panel.
	/// </summary>
	void OnMouseUp(){
		moreCoin.SetActive (true);
		stopper.SetActive (true);
	}

	public void activeFalse(){
		moreCoin.SetActive (false);
		stopper.SetActive (false);
	}
}
