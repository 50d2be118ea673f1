using UnityEngine;

/// <summary>
/// Lays out one tile per level of the current category, top to bottom, under the ScrollDown object.
/// </summary>
public class LevelMain : MonoBehaviour {

	float posX = 0f;
	float posY = +2.5f;
	float posZ = 1.0f;

	// ScrollDown's lower bound assumes the tiles stand 1.9 units apart.
	float yInc = -1.9f;

	void Start () {
		foreach (LevelItem lvlItem in SetUpGame.currKat.LevelItems) {
			GameObject newLvl = Instantiate (Resources.Load("Prefabs/Level"), new Vector3(posX,posY,posZ), Quaternion.identity) as GameObject;
			newLvl.transform.parent = transform;
			// Child 0 shows the level's name, child 1 is the star that setCurrLvl sets.
			newLvl.transform.GetChild(0).GetComponent<TextMesh>().text = lvlItem.itemName;
			newLvl.GetComponent<LevelScene>().setCurrLvl ( lvlItem );
			posY = posY + yInc;
		}
	}
}
