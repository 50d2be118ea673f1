/*
 * Checks a fresh run on the MainMenu scene: the loaded question list, the save files, the opening
 * achievement and the menu labels. It also covers scene buttons and the LoadingScene, the Android
 * banner and back key, and progress that survives a restart. start(android: true) begins a new run
 * that takes the Android paths.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 1, 2, 3 and 15: the start, scene buttons and loading, menu info, saved progress.</summary>
public class StartTests : GameTest {
	[Fact]
	public void startLoadsSavedProgressAndQuestionListThenMainMenu() {
		Assert.Equal("MainMenu", scene);
		Assert.Equal(new[] { "Animanga", "Indonesia", "Western" }, SetUpGame.KategoriItems.ConvertAll(k => k.itemName));
		Assert.Equal(11, SetUpGame.KategoriItems[0].LevelItems[1].SoalItems.Count);
		// Both names refer to the same list object after loading.
		Assert.Same(ListSoal.KategoriItemsOri, ListSoal.KategoriItems);
		// Both save files are written into the run's data folder at start.
		Assert.True(File.Exists(Path.Combine(data, "QuizU.np")) && File.Exists(Path.Combine(data, "QuizC.np")));
		Assert.Contains("Play Games: achievement " + SetUpGame.helloThere, log);
		Assert.Equal("Build \n1.0", find<TextMesh>("BuildVer").text);
		Assert.Equal(UserData.startCoin.ToString(), find<Text>("Coin").text);
	}

	[Fact]
	public void sceneButtonGoesThroughLoadingSceneWithCyclingLabelAndBar() {
		// With half-second frames the label gains one dot per frame, the bar reaches half width on
		// the second frame, and the third frame opens Kategori.
		Time.deltaTime = 0.5f;
		run("down BtnPlay");
		Assert.Equal("Icon/button-down", sprite("BtnPlay"));
		run("up BtnPlay", "frames 1");
		Assert.Equal("LoadingScene", scene);
		run("frames 1");
		Assert.Equal("Loading.", find<Text>("LoadingText").text);
		run("frames 1");
		Assert.Equal("Loading..", find<Text>("LoadingText").text);
		Assert.Equal(0.5f, find<Image>("LoadingBar").rectTransform.localScale.x, 3);
		run("frames 1");
		Assert.Equal("Kategori", scene);
	}

	[Fact]
	public void changeSceneGoesStraightAndOnlyAndroidThroughLoading() {
		// EditorNote appears only on non-Android runs.
		Assert.NotNull(Program.find("EditorNote"));
		run("tap BtnCredit", "frames 1");
		Assert.Equal("Credit", scene);
		// Credit opens directly, while the sample button goes through LoadingScene even on this
		// desktop run.
		run("tap BtnBack", "frames 2", "tap BtnSample", "frames 1");
		Assert.Equal("LoadingScene", scene);
		run("frames 3");
		Assert.Equal("MobilecoreSample", scene);
	}

	[Fact]
	public void androidHidesBannerInMainMenuAndBackKeyQuitsAndSaves() {
		start(android: true);
		Assert.Null(Program.find("EditorNote"));
		Assert.Contains("banner shown", run("tap BtnSetting", "frames 2"));
		Assert.Contains("banner hidden", run("tap BtnBack", "frames 2"));
		SetUpGame.UData.coin = 42;
		// On Android, escape quits and saves: the 42 tokens come back after a new start.
		run("key escape");
		Assert.True(Application.quitting);
		start();
		Assert.Equal(42, SetUpGame.UData.coin);
	}

	[Fact]
	public void backKeyDoesNotQuitOutsideAndroid() {
		// Outside Android, escape does not quit.
		run("key escape");
		Assert.False(Application.quitting);
	}

	[Fact]
	public void progressSurvivesARestart() {
		openSoal(0, 0, 0);
		run("tap HelpClue", "send BtnYes UseHelp", "send NormalPic BackNormalPic", "type Answer kenji");
		start();
		SoalItem soal = SetUpGame.KategoriItems[0].LevelItems[0].SoalItems[0];
		Assert.True(soal.boolDone && soal.boolClue);
		// Only the clue's 10 tokens were spent before the restart.
		Assert.Equal(UserData.startCoin - 10, SetUpGame.UData.coin);
		// After a restart both lists still hold the same question objects.
		Assert.Same(soal, ListSoal.KategoriItems[0].LevelItems[0].SoalItems[0]);
	}
}
