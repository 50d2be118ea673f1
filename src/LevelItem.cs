/*
 * Holds one level of a category: its id, name, category id, unlock threshold, done flag and
 * questions. The Serializable attribute lets BinaryFormatter store it inside the saved category
 * list.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

[Serializable ()]
public class LevelItem
{
    public int itemID;
    public string itemName;

    public int itemKat;

    public int itemMin;

    public bool itemDone;

    public List<SoalItem> SoalItems = new List<SoalItem>();

    public LevelItem (int itemID, string itemName, int itemKat, int itemMin )
    {
        this.itemID = itemID;
        this.itemName = itemName;
        this.itemKat = itemKat;
        this.itemMin = itemMin;
    }

	public void DoneItem(bool itemDone){
		// Logging and reporting fire only on a false-to-true change, so calling DoneItem(true)
		// again reports nothing.
		if (!this.itemDone && itemDone) {
			SetUpGame.googleAnalytics.LogEvent ("level", "done", (SetUpGame.currKat.itemName + " " + SetUpGame.currLvl.itemName), 1);
			// The achievement array is chosen by the current category's id (0, 1 or 2) and indexed
			// by this level's itemID; any other category id reports nothing.
			if (SetUpGame.currKat.itemID == 0) {
				Social.ReportProgress (SetUpGame.animanga [itemID], 100.0, (bool success) => {
				});
			} else if (SetUpGame.currKat.itemID == 1) {
				Social.ReportProgress (SetUpGame.indonesian [itemID], 100.0, (bool success) => {
				});
			} else if (SetUpGame.currKat.itemID == 2) {
				Social.ReportProgress (SetUpGame.western [itemID], 100.0, (bool success) => {
				});
			}
		}
		this.itemDone = itemDone;
	}

	public void reset(){
		itemDone = false;
		for (int i = 0; i < SoalItems.Count; i++) {
			SoalItems [i].reset ();
		}
	}
}
