using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lays out the current level's question tiles on pages under the ScrollSoal object, one page dot
/// per page under allIndi, then opens the saved page.
/// </summary>
public class SoalMain : MonoBehaviour {

	public int perRow = 3;
	public int perPage = 9;

	float posX = -1.6f;
	float posY = +1.6f;
	float posZ = 1.0f;
	float xInc = 1.6f;
	float yInc = -1.6f;

	// ScrollSoal centres the dots assuming 0.2 units between them.
	float indiInc = 0.2f;

	void Start () {
		ScrollSoal scriptScroll = gameObject.GetComponent <ScrollSoal>();
		List<SoalItem> soalItems = SetUpGame.currLvl.SoalItems;
		List<Transform> pages = new List<Transform>();

		for (int i = 0; i < soalItems.Count; i++) {
			if (i % perPage == 0) {
				// Pages stand nextRange apart to the right, where ScrollSoal's positions bring them.
				GameObject newPage = new GameObject ("Page" + (pages.Count + 1));
				newPage.transform.parent = transform;
				newPage.transform.localPosition = new Vector3(pages.Count * scriptScroll.nextRange, 0, 0);
				GameObject newIndi = Instantiate (Resources.Load("Prefabs/Indi"), Vector3.right, Quaternion.identity) as GameObject;
				newIndi.transform.parent = scriptScroll.allIndi.transform;
				newIndi.transform.localPosition = Vector3.right * (pages.Count * indiInc);
				pages.Add (newPage.transform);
			}
			int slot = i % perPage;
			GameObject newSoal = Instantiate (Resources.Load("Prefabs/Soal"), Vector3.right, Quaternion.identity) as GameObject;
			// Each tile's parent is a page and each page's parent the scroll, as ChangeSceneSoal expects.
			newSoal.transform.parent = pages[pages.Count - 1];
			newSoal.transform.localPosition = new Vector3(posX + slot % perRow * xInc, posY + slot / perRow * yInc, posZ);
			newSoal.GetComponent<SoalScene>().setCurrSoal ( soalItems[i] );
		}
		scriptScroll.setPage (pages.Count);
	}
}
