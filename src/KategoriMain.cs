/*
 * Places one Prefabs/Kat instance per entry in SetUpGame.KategoriItems, left to right in rows from
 * the top, and gives each its category and picture.
 */
using UnityEngine;

public class KategoriMain : MonoBehaviour {

	float oriPosX = -1.9f;
	float oriPosY = +2.5f;
	float posX = -1.9f;
	float posY = +2.5f;
	float posZ = 1.0f;
	float posXmax = +1.9f;
	float posYmax;

	float xInc = +1.9f;
	float yInc = -1.9f;

	void Start () {

		foreach (KategoriItem katItem in SetUpGame.KategoriItems) {
			// Buat kategori item berdasarkan Prefabs/Kat dengan posisi (posX,posY,posZ) dan default rotasi
			GameObject newKat = Instantiate (Resources.Load("Prefabs/Kat"), new Vector3(posX,posY,posZ), Quaternion.identity) as GameObject;
			newKat.GetComponent<KategoriScene>().setCurrKat ( katItem );
			newKat.GetComponent <SpriteRenderer>().sprite = Resources.Load <Sprite>("Art/" + katItem.itemPic);
				// x steps by 1.9 from -1.9 to 0 to 1.9. Once at 1.9 the next item wraps to -1.9
				// and y drops by 1.9, so each row holds three items at y 2.5, 0.6, -1.3 and so on.
				if (posX < posXmax) {
					posX = posX + xInc;
				} else {
					posX = oriPosX;
					posY = posY + yInc;
				}
		}
	}

	void Update () {
	}
}
