/*
 * Drives a question page through the game's text commands (typing into the Answer field, tapping
 * help buttons, sending messages to named objects) and checks the Info verdict, the flags on the
 * current question, level and category, and the token balance. Each test begins on a fresh run,
 * and openSoal(category, level, question) takes zero-based indices and taps the matching numbered
 * clone. Several tests chain many commands, so a failure in an early step shows up as a later
 * assertion.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 7 and 8: answering a question and the help panel.</summary>
public class AnswerTests : GameTest {
	/// <summary>
	/// The answer check writes its verdict into the Text on the object named Info; this reads it
	/// back.
	/// </summary>
	string info { get { return find<Text>("Info").text; } }

	[Fact]
	public void wrongAlmostAndEmptyAnswersAreToldAndTheQuestionStaysOpen() {
		openSoal(0, 0, 0);
		run("type Answer Hiro");
		Assert.Equal("Wrong, try again", info);
		// An answer one letter short of the first name, with spaces around it, gets the near-miss
		// message rather than the wrong one.
		run("type Answer  kenj ");
		Assert.Equal("Almost! Check your spelling", info);
		run("type Answer ");
		Assert.Equal("Type your answer first", info);
		// None of the three rejected entries closes the question.
		Assert.False(SetUpGame.currSoal.boolDone);
		Assert.Equal(1, SetUpGame.currSoal.itemAttempt);
	}

	[Fact]
	public void correctAnswersFinishTheLevelAndUnlockTheNextOne() {
		openSoal(0, 0, 0);
		// Case, padding and an extra word after the name are accepted, and the input is then
		// locked and rewritten to the plain name.
		run("type Answer   KENJI   sato ");
		Assert.True(SetUpGame.currSoal.boolDone && LoadGambar.isCorrect);
		Assert.Equal("Correct! Kenji", info);
		Assert.False(find<InputField>("Answer").interactable);
		Assert.Equal("Kenji", find<InputField>("Answer").text);
		// One correct question does not yet finish the level.
		Assert.False(SetUpGame.currLvl.itemDone);
		run("tap BtnBack", "frames 5");
		Assert.True(Program.find("Done").activeInHierarchy);
		// The second and third questions are answered here; the third correct answer finishes the
		// level and raises the category's done count to 1.
		run("tap Soal(Clone)#2", "frames 5", "type Answer aiko", "tap BtnBack", "frames 5", "tap Soal(Clone)#3", "frames 5");
		string done = run("type Answer Ryuji");
		Assert.Contains("achievement " + SetUpGame.animanga[0], done);
		Assert.True(SetUpGame.currLvl.itemDone);
		Assert.Equal(1, SetUpGame.currKat.itemDone);
		// Answering again counts the level once.
		run("tap BtnBack", "frames 5", "tap Soal(Clone)", "frames 5");
		Assert.Equal("Correct! Kenji", info);
		// Sending autoAnswer to a question that is already done only prints the correct line.
		Assert.Contains("soal / correct", run("send AnswerCheck autoAnswer"));
		run("tap BtnBack", "frames 5", "tap BtnBack", "frames 2");
		Assert.Equal(1, SetUpGame.currKat.itemDone);
		// Star#3 starts as a lock, as BrowseTests shows; with one level done it shows not done, so
		// the third level is now open.
		Assert.Equal(new[] { "Icon/level-star-done", "Icon/level-star-not" }, new[] { sprite("Star"), sprite("Star#3") });
	}

	[Fact]
	public void clueAndRevealAreChargedOnceAndShownFreeAfter() {
		openSoal(0, 0, 0);
		run("tap HelpClue");
		// Before paying, the panel shows the help's description and its cost of 10 tokens.
		Assert.Equal("Shows a clue about this character.\nCost 10 Token", find<Text>("HelpDesc").text);
		// BtnNo closes the panel without charging anything.
		run("send BtnNo BackNormalPic", "frames 1");
		Assert.Null(Program.find("HelpSmall"));
		Assert.Equal(UserData.startCoin, SetUpGame.UData.coin);
		string used = run("tap HelpClue", "send BtnYes UseHelp");
		Assert.Contains("achievement " + SetUpGame.ACclue, used);
		// Once bought, the panel shows the clue itself and offers no BtnYes, and a later tap shows
		// it again at no charge.
		Assert.Equal(SetUpGame.currSoal.itemClue, find<Text>("HelpDesc").text);
		Assert.Null(Program.find("BtnYes"));
		run("send NormalPic BackNormalPic", "tap HelpClue");
		Assert.Equal(SetUpGame.currSoal.itemClue, find<Text>("HelpDesc").text);
		run("send NormalPic BackNormalPic", "tap HelpReveal", "send BtnYes UseHelp", "send NormalPic BackNormalPic", "tap HelpReveal");
		// Reveal shows the answer with every second letter hidden; with the clue's 10 the total
		// spent is 30, so reveal costs 20.
		Assert.Equal("K _ n _ i", find<Text>("HelpDesc").text);
		Assert.Equal(UserData.startCoin - 30, SetUpGame.UData.coin);
	}

	[Fact]
	public void autoAnswerSpendsItsCostAndAnswers() {
		openSoal(0, 0, 1);
		// Question index 1 has the answer Aiko; auto answer costs 50 tokens, marks it done and
		// fills the input.
		Assert.Contains("achievement " + SetUpGame.ACauto, run("tap HelpAuto", "send BtnYes UseHelp"));
		Assert.True(SetUpGame.currSoal.boolDone);
		Assert.Equal("Aiko", find<InputField>("Answer").text);
		Assert.Equal(UserData.startCoin - 50, SetUpGame.UData.coin);
	}

	[Fact]
	public void tooFewTokensShowTheWarningAndTheBuyPanelAndSpendNothing() {
		openSoal(0, 0, 0);
		// Five tokens are below the clue's cost of 10.
		SetUpGame.UData.coin = 5;
		run("tap HelpClue", "send BtnYes UseHelp");
		Assert.NotNull(Program.find("NotEnough"));
		Assert.NotNull(Program.find("MoreCoin"));
		Assert.NotNull(Program.find("Stopper"));
		Assert.False(SetUpGame.currSoal.boolClue);
		Assert.Equal(5, SetUpGame.UData.coin);
		// activeFalse on BtnYes closes both the buy panel and the Stopper behind it.
		run("send BtnYes activeFalse");
		Assert.Null(Program.find("MoreCoin"));
		Assert.Null(Program.find("Stopper"));
	}

	[Fact]
	public void askFriendsLogsInSharesAndTweets() {
		openSoal(0, 0, 0);
		string fb = run("tap HelpFB", "send BtnYes UseHelp");
		// Comparing indexes checks the order: the login line comes before the share line.
		Assert.True(fb.IndexOf("Facebook: logged in") < fb.IndexOf("Facebook: shared https://example.com/quizy"));
		Assert.Contains("picture " + SetUpGame.getLinkShare(), fb);
		Assert.Contains("achievement " + SetUpGame.ACaskFB, fb);
		string tweet = run("send BtnNo BackNormalPic", "tap HelpTwitter", "send BtnYes UseHelp");
		Assert.Contains("OpenURL http://twitter.com/intent/tweet?text=Help+me+answer", tweet);
		Assert.Contains("achievement " + SetUpGame.ACaskTwitter, tweet);
	}

	[Fact]
	public void aCancelledFacebookLoginIsNotAskedAgain() {
		openSoal(0, 0, 0);
		Facebook.Unity.FB.cancelsForTest = 1;
		string fb = run("tap HelpFB", "send BtnYes UseHelp");
		Assert.Contains("Facebook: login cancelled", fb);
		// The cancelled login is not retried within the same help use.
		Assert.DoesNotContain("Facebook: logged in", fb);
	}

	[Fact]
	public void shareScreenshotWritesAPngAndOnAndroidOpensTheChooser() {
		openSoal(0, 0, 0);
		// On the desktop run the screenshot is still written, but no Android intent is printed.
		Assert.DoesNotContain("Android:", run("tap HelpShare", "send BtnYes UseHelp", "frames 1"));
		Assert.Single(Directory.GetFiles(data, "*.png"));
		start(android: true);
		openSoal(0, 0, 0);
		string shared = run("tap HelpShare", "send BtnYes UseHelp", "frames 1");
		Assert.Contains("createChooser", shared);
		string png = Directory.GetFiles(data, "*.png")[0];
		// These four bytes open every PNG file: 137 and the letters P, N, G.
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(png)[0..4]);
	}

	[Fact]
	public void clueIsHiddenInTheIndonesiaCategory() {
		// Category index 1 is Indonesia.
		openSoal(1, 0, 0);
		Assert.Null(Program.find("HelpClue"));
		Assert.NotNull(Program.find("HelpReveal"));
	}
}
