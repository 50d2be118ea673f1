/*
 * Keeps this TextMesh showing the player's coin count, rewriting it every frame so spent or bought
 * coins show up at once.
 */
using UnityEngine;

public class CoinTextMesh : MonoBehaviour {

	TextMesh coinTxtMesh;

	void Start () {
		coinTxtMesh = gameObject.GetComponent <TextMesh>();
		coinTxtMesh.text = SetUpGame.UData.coin.ToString();
	}

	void Update () {
		coinTxtMesh.text = SetUpGame.UData.coin.ToString();
	}
}
