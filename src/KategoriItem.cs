/*
 * Serializable data for one category: its ID, name, picture name, description, the levels it holds
 * and an itemDone count.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[System.Serializable]
public class KategoriItem
{
	public int itemID;
	public string itemName;
	public string itemPic;
	public string itemDesc;
	public List<LevelItem> LevelItems = new List<LevelItem>();
	public int itemDone;
	
	/// <summary>
	/// LevelItems starts as an empty list and itemDone starts at 0.
	/// </summary>
	public KategoriItem (int itemID, string itemName, string itemPic, string itemDesc)
	{
		this.itemID = itemID;
		this.itemName = itemName;
		this.itemDesc = itemDesc;
		this.itemPic = itemPic;
	}

	/// <summary>
	/// Zeroes itemDone and calls reset on every level in LevelItems; an empty list leaves only
	/// itemDone changed.
	/// </summary>
	public void reset ()
	{
		itemDone = 0;
		// berulang sebanyak jumlah item dalam ListLevelItems 
		for (int i=0; i<LevelItems.Count; i++) {
			LevelItems[i].reset();
		}
	}
}
