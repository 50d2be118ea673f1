/*
 * Shows a page indicator dot as on or off by swapping between the Icon/page-on and Icon/page-off
 * sprites.
 */
using UnityEngine;

public class IndiPageOnOff : MonoBehaviour {

	SpriteRenderer spRender;
	Sprite On;
	Sprite Off;

	void Start () {
		spRender = gameObject.GetComponent<SpriteRenderer>();
	}

	void Update () {
	
	}

	public void setOnOff(bool OnOff){
		// Fetches the renderer and both sprites on every call, so setOnOff works even if it is
		// called before Start has run.
		spRender = gameObject.GetComponent<SpriteRenderer>();
		On = Resources.Load<Sprite>("Icon/page-on");
		Off = Resources.Load<Sprite>("Icon/page-off");

		if(!OnOff){
			spRender.sprite = Off;
		} else {
			spRender.sprite = On;
		}

	}

}
