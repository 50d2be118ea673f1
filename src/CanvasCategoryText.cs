/*
 * Fills a UI Text with the current category's name and this object's Image with its small picture,
 * loaded from Resources under Art/Category-small.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasCategoryText : MonoBehaviour {

	public Text catText;
	Image spRender;
	
	void Start () {
		spRender = gameObject.GetComponent <Image>();
		catText.text = SetUpGame.currKat.itemName;
		spRender.sprite = Resources.Load <Sprite>("Art/Category-small/" + SetUpGame.currKat.itemPic);
	}

	void Update () {
	
	}
}
