/*
 * Walks from the main menu through the category tiles, a category's level list and a level's
 * question pages, and checks scenes, sprites and world positions. Drags press on an object with
 * down, move with mouse in screen pixels, release with up and then get frames to settle or coast.
 * Level and page state is also set directly in SetUpGame to reach locked or finished cases without
 * playing them.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 4, 5 and 6: category tiles, the level list and the question pages.</summary>
public class BrowseTests : GameTest {
	[Fact]
	public void categoryTilesShowTheirArtAndATapOpensTheLevelList() {
		run("tap BtnPlay", "frames 5");
		// Tiles take their art in the order of KategoriItems.
		Assert.Equal(new[] { "Art/animanga", "Art/indonesia", "Art/western" }, new[] { sprite("Kat(Clone)"), sprite("Kat(Clone)#2"), sprite("Kat(Clone)#3") });
		// The three tiles stand side by side in the first row.
		Assert.Equal(new Vector3(1.9f, 2.5f, 1).ToString(), Program.find("Kat(Clone)#3").transform.position.ToString());
		run("tap Kat(Clone)#2", "frames 2");
		Assert.Equal("DaftarLevel", scene);
		Assert.Equal("Indonesia", find<TextMesh>("CategoryName").text);
		Assert.Equal("Art/Category-small/indonesia", sprite("Category"));
		// The Coin label follows the token count after one frame, with no scene reload.
		SetUpGame.UData.coin -= 10;
		run("frames 1");
		Assert.Equal((UserData.startCoin - 10).ToString(), find<TextMesh>("Coin").text);
	}

	[Fact]
	public void levelTilesShowTheirStarAndOnlyAnOpenLevelOpens() {
		run("tap BtnPlay", "frames 5", "tap Kat(Clone)", "frames 2");
		Assert.Equal("Level 2", find<TextMesh>("Name#2").text);
		// Level 2 is open but not done, and level 3 is locked, so the tap below leaves the scene
		// unchanged.
		Assert.Equal(new[] { "Icon/level-star-not", "Icon/level-lock" }, new[] { sprite("Star#2"), sprite("Star#3") });
		run("tap Level(Clone)#3", "frames 5");
		Assert.Equal("DaftarLevel", scene);
		// The first level is marked done in the data, which opens level 3 on the next visit.
		SetUpGame.KategoriItems[0].LevelItems[0].itemDone = true;
		SetUpGame.KategoriItems[0].itemDone = 1;
		run("tap BtnBack", "frames 2", "tap Kat(Clone)", "frames 2");
		Assert.Equal(new[] { "Icon/level-star-done", "Icon/level-star-not" }, new[] { sprite("Star"), sprite("Star#3") });
		run("tap Level(Clone)#3", "frames 5");
		Assert.Equal("DaftarSoal", scene);
		Assert.Equal("3", find<Text>("LevelNo").text);
	}

	[Fact]
	public void dragScrollsTheLevelListWithinItsBoundsWithoutOpeningALevel() {
		run("tap BtnPlay", "frames 5", "tap Kat(Clone)", "frames 2", "down Level(Clone)");
		for (int y = 440; y <= 800; y += 40)
			run("mouse 240 " + y, "frames 1");
		run("up Level(Clone)", "frames 5");
		// A drag released over a tile does not open that level.
		Assert.Equal("DaftarLevel", scene);
		// Six levels 1.9 apart: the list stops once the last one is at the fourth row.
		Assert.Equal(-7.6f + 6 * 1.9f, find<ScrollDown>("Levels").transform.position.y, 3);
		// A flick down coasts on after the release and stops at the top.
		run("down Level(Clone)#6", "mouse 240 0", "frames 1", "up Level(Clone)#6", "frames 200");
		// The upper bound of the level list is y 0.
		Assert.Equal(0, find<ScrollDown>("Levels").transform.position.y, 3);
		Assert.Equal("DaftarLevel", scene);
	}

	[Fact]
	public void questionPagesFlickWithDotsAndReopenOnTheSamePage() {
		openLevel(0, 1);
		Assert.Equal(new[] { "Icon/page-on", "Icon/page-off" }, new[] { sprite("Indi(Clone)"), sprite("Indi(Clone)#2") });
		Assert.Equal(new Vector3(-0.1f, -2.8f, 0).ToString(), Program.find("Indicators").transform.position.ToString());
		// A drag made within a single frame counts as a flick and moves a whole page: Soals goes
		// from x 0 to -6 and the second dot lights.
		run("down Soal(Clone)", "mouse 200 400", "frames 1", "up Soal(Clone)", "frames 60");
		Assert.Equal("DaftarSoal", scene);
		Assert.Equal(-6f, Program.find("Soals").transform.position.x, 3);
		Assert.Equal(new[] { "Icon/page-off", "Icon/page-on" }, new[] { sprite("Indi(Clone)"), sprite("Indi(Clone)#2") });
		run("tap Soal(Clone)#10", "frames 5");
		Assert.Equal("JawabSoal", scene);
		// The tenth clone is question index 9, on the second page.
		Assert.Same(SetUpGame.currLvl.SoalItems[9], SetUpGame.currSoal);
		Assert.Equal("Art/Animanga/" + SetUpGame.currSoal.itemPic, sprite("Picture"));
		run("tap BtnBack", "frames 5");
		// Coming back from the question reopens the page that was showing.
		Assert.Equal(-6f, Program.find("Soals").transform.position.x, 3);
	}

	[Fact]
	public void slowDragSnapsToTheNearestPage() {
		// At 30 fps one frame's step is wider than the snap window.
		Time.deltaTime = 1f / 30f;
		openLevel(0, 1);
		// A drag held for ten frames is slow, so on release the list snaps to the nearest page:
		// back to 0 here, and to -6 after the longer drag below.
		run("down Soal(Clone)", "mouse 200 400", "frames 10", "up Soal(Clone)", "frames 60");
		Assert.Equal(0f, Program.find("Soals").transform.position.x, 3);
		run("mouse 440 400", "down Soal(Clone)", "mouse 40 400", "frames 10", "up Soal(Clone)", "frames 60");
		Assert.Equal(-6f, Program.find("Soals").transform.position.x, 3);
		Assert.Equal(1, SetUpGame.posDaftarSoal);
	}

	[Fact]
	public void androidShowsOneInterstitialPerLevelListInNetworkOrder() {
		start(android: true);
		// The printed line of each ad network, in the order the tests expect them to take turns.
		string[] shown = { "AdMob: interstitial", "AdBuddiz: ad shown", "MobileCore: ad_unit_interstitial|AD_UNIT_SHOW", "Chartboost: interstitial shown" };
		run("tap BtnPlay", "frames 5");
		for (int i = 0; i < shown.Length; i++) {
			string entered = run("tap Kat(Clone)", "frames 2", "tap BtnBack", "frames 2");
			Assert.Contains(shown[i], entered);
			// Each visit to the level list shows exactly one of the four networks.
			Assert.Single(System.Array.FindAll(shown, s => entered.Contains(s)));
		}
	}

	[Fact]
	public void noAdShowsOutsideAndroid() {
		Assert.DoesNotContain("shown", run("tap BtnPlay", "frames 5", "tap Kat(Clone)", "frames 2"));
	}
}
