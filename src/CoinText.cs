using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the token count on a UI Text.
/// </summary>
public class CoinText : MonoBehaviour {

	Text coinTxt;

	// Use this for initialization
	void Start () {
		coinTxt = gameObject.GetComponent <Text>();
		coinTxt.text = SetUpGame.UData.coin.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshed every frame so buying or spending tokens shows right away.
		coinTxt.text = SetUpGame.UData.coin.ToString();
	}
}
