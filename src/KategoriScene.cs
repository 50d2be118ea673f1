/*
 * Holds the category for one tile; pressing it makes that category SetUpGame.currKat. getCurrKat
 * needs setCurrKat first.
 */
using UnityEngine;

public class KategoriScene : MonoBehaviour {

	KategoriItem katItem;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseDown(){
		SetUpGame.currKat = katItem;
	}

	public void setCurrKat( KategoriItem katItem){
		this.katItem = katItem;
	}

	public int getCurrKat( ){
		return katItem.itemID;
	}
}
