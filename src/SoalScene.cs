using UnityEngine;

/// <summary>
/// Question tile that keeps its own SoalItem and shows its picture and done mark.
/// </summary>
public class SoalScene : MonoBehaviour {

	SoalItem soalItem;

	public void setCurrSoal( SoalItem soalItem){
		this.soalItem = soalItem;
		gameObject.GetComponent <SpriteRenderer>().sprite = Resources.Load <Sprite>("Art/" + SetUpGame.currKat.itemName + "/" + soalItem.itemPic);
		// Child 0 is the done mark, shown once the question is answered.
		transform.GetChild(0).gameObject.SetActive(soalItem.boolDone);
	}

	/// <summary>
	/// Makes this tile's question the current one; needs setCurrSoal first.
	/// </summary>
	public void setGlobalSoal(){
		SetUpGame.currSoal = soalItem;
	}
}
