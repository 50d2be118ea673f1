/*
 * Sets a world-space TextMesh to the current category name and this SpriteRenderer to the
 * category's small picture from Art/Category-small.
 */
using UnityEngine;

public class CategoryText : MonoBehaviour {

	public TextMesh catText;
	SpriteRenderer spRender;

	void Start () {
		spRender = gameObject.GetComponent <SpriteRenderer>();
		catText.text = SetUpGame.currKat.itemName;
		spRender.sprite = Resources.Load <Sprite>("Art/Category-small/" + SetUpGame.currKat.itemPic);
	}

	void Update () {
	
	}
}
