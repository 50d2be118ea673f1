/*
 * Shows a level button's star as locked, done or not done, and on selection makes its level the
 * game's current one.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelScene : MonoBehaviour {
	private bool done;
	private SpriteRenderer spStar;
	private Sprite spDone, spNot,spLock;

	public LevelItem lvlItem;
	// Use this for initialization
	void Start () {
		spStar = gameObject.GetComponentInChildren<SpriteRenderer>();
		spDone = Resources.Load<Sprite>("Icon/level-star-done");
		spNot = Resources.Load<Sprite>("Icon/level-star-not");
		spLock = Resources.Load<Sprite>("Icon/level-lock");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void setCurrLvl(LevelItem lvlItem){
		done = lvlItem.itemDone;
		this.lvlItem = lvlItem;
		// The star is taken as child index 1 and the sprites are loaded again, so this works even
		// when it is called before Start has run.
		GameObject star = gameObject.transform.GetChild(1).gameObject;
		spStar = star.GetComponent<SpriteRenderer>();
		spDone = Resources.Load<Sprite>("Icon/level-star-done");
		spNot = Resources.Load<Sprite>("Icon/level-star-not");
		spLock = Resources.Load<Sprite>("Icon/level-lock");
		// Locked when itemMin exceeds the current category's itemDone, whatever this level's own
		// flag says; e.g. itemMin 3 with itemDone 2 shows the lock.
		if (lvlItem.itemMin > SetUpGame.currKat.itemDone) {
			spStar.sprite = spLock;
		} else {
			if(done){
				spStar.sprite = spDone;
			}else{
				spStar.sprite = spNot;
			}
		}
	}

	public int getCurrLvl(){
		return lvlItem.itemID;
	}

	public void setGlobalLevel(){
		SetUpGame.currLvl = lvlItem;
	}
}
