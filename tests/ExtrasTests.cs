/*
 * Covers the side features reached from the menus and the scenes themselves: buying tokens through
 * the store, the reset and rate buttons, the how-to-play page, the MobileCore sample's ad units
 * and back key, and letter spacing on the Title text. Saved results are checked by calling start
 * again, which begins a new run on the same data folder.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 9 to 14: buying tokens, reset, rate, how to play, the MobileCore sample, letter spacing.</summary>
public class ExtrasTests : GameTest {
	[Fact]
	public void buyMorePanelReachesTheStoreAndComesBackUnpaid() {
		run("tap BtnCoin");
		Assert.NotNull(Program.find("Stopper"));
		string bought = run("send Buy_quizy_token_100 beginPurchase");
		// By default the store reports the purchase unpaid, the game gets PaymentDeclined, and no
		// tokens are added.
		Assert.Contains("Store: purchase of quizy_token_100 unpaid", bought);
		Assert.Contains("OnPurchaseFailed: quizy_token_100, PaymentDeclined", bought);
		Assert.Equal(UserData.startCoin, SetUpGame.UData.coin);
		run("send BtnCoin activeFalse");
		Assert.Null(Program.find("MoreCoin"));
		Assert.Null(Program.find("Stopper"));
	}

	[Fact]
	public void aPaidPurchaseAddsItsTokensAndSavesAndAnUnknownOneNothing() {
		UnityPurchasing.payForTest = true;
		run("tap BtnCoin", "send Buy_quizy_token_300 beginPurchase");
		// A product ID that is not in the store's catalogue only prints not found.
		Assert.Contains("not found", run("send IAP BuyProductID quizy_token_5"));
		start();
		// The 300 tokens bought above survive a new run, so the purchase was saved.
		Assert.Equal(UserData.startCoin + 300, SetUpGame.UData.coin);
	}

	[Fact]
	public void resetClearsAllProgressRestoresTokensAndSaves() {
		openSoal(0, 0, 0);
		run("tap HelpReveal", "send BtnYes UseHelp", "send NormalPic BackNormalPic", "type Answer kenji");
		SetUpGame.currLvl.itemDone = true;
		SetUpGame.currKat.itemDone = 1;
		run("load Setting", "frames 1", "tap BtnReset", "frames 2");
		Assert.Equal("Setting", scene);
		// Reset stays on the Setting scene and clears the current category.
		Assert.Null(SetUpGame.currKat);
		start();
		KategoriItem kat = SetUpGame.KategoriItems[0];
		Assert.Equal(0, kat.itemDone);
		// After a restart the done, reveal and level flags are all cleared.
		Assert.False(kat.LevelItems[0].itemDone || kat.LevelItems[0].SoalItems[0].boolDone || kat.LevelItems[0].SoalItems[0].boolReveal);
		Assert.Equal(UserData.startCoin, SetUpGame.UData.coin);
	}

	[Fact]
	public void rateOpensTheStorePageAndReportsItsAchievement() {
		string rated = run("tap BtnRate");
		Assert.Contains("OpenURL " + SetUpGame.RateURL, rated);
		Assert.Contains("achievement " + SetUpGame.ACRate, rated);
	}

	[Fact]
	public void howToPlayScrollsOnADragBetweenItsBounds() {
		Assert.Contains("achievement " + SetUpGame.howPlay, run("tap BtnHow", "frames 5"));
		Assert.Equal("Art/howtoplay", sprite("HowPage"));
		Transform page = Program.find("HowPage").transform;
		run("down HowPage", "mouse 240 440", "frames 1");
		Assert.Equal(0.5f, page.position.y, 3);
		run("up HowPage", "frames 400");
		// Released, the page coasts up to its upper bound of 5.4; a drag the other way coasts down
		// to the lower bound of -6.1.
		Assert.Equal(5.4f, page.position.y, 3);
		run("down HowPage", "mouse 240 0", "frames 1", "up HowPage", "frames 400");
		Assert.Equal(-6.1f, page.position.y, 3);
	}

	[Fact]
	public void mobilecoreSampleShowsLoadedUnitsAndBackClosesAnOpenAdBeforeQuitting() {
		start(android: true);
		run("tap BtnSample", "frames 5");
		// Before a load, showing an interstitial reports that it is not ready.
		Assert.Contains("CallbackEvent.INTERSTITIAL_NOT_READY", run("send Sample sendInterstitialWithButtonClickTrigger"));
		string shown = run("send Sample loadInterstitialWithButtonClickTrigger", "send Sample sendInterstitialWithButtonClickTrigger");
		Assert.Contains("INTERSTITIAL event: AD_UNIT_READY", shown);
		Assert.Contains("INTERSTITIAL event: AD_UNIT_SHOW", shown);
		// Escape while an ad is open closes that ad instead of quitting; only the escape with no
		// ad open quits.
		Assert.Contains("CallbackEvent.INTERSTITIAL_BACK", run("key escape"));
		Assert.Contains("DTM event: AD_UNIT_SHOW", run("send Sample loadDtmWithAppStartTrigger", "send Sample sendDtmWithAppStartTrigger"));
		Assert.Contains("STICKEEZ event: AD_UNIT_SHOW", run("send Sample loadStickeezWithButtonClickTrigger", "send Sample sendStickeezWithButtonClickTrigger"));
		Assert.Contains("STICKEEZ event: AD_UNIT_DISMISSED", run("key escape"));
		Assert.False(Application.quitting);
		run("key escape");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void letterSpacingSpacesEachLineByItsAlignment() {
		Text title = find<Text>("Title");
		// fontSize 40, spacing 20: letters 8 apart beyond the 20 of the font, the line centred.
		Assert.Equal(new[] { -16f, 12f }, new[] { title.vertices[0].position.x, title.vertices[6].position.x });
		title.alignment = TextAnchor.UpperRight;
		title.text = "AB\nC";
		// Right-aligned, the last letter of each line keeps its place and each earlier letter
		// moves 8 further left: A goes from 0 to -8, B stays at 20, and C, alone on its line,
		// stays at 0, while the line break's quad stays at 40.
		Assert.Equal(new[] { -8f, 20f, 40f, 0f }, new[] { title.vertices[0].position.x, title.vertices[6].position.x, title.vertices[12].position.x, title.vertices[18].position.x });
		title.GetComponent<LetterSpacing>().spacing = 0;
		// With no spacing, the plain advance of 20 per letter returns.
		Assert.Equal(new[] { 0f, 20f }, new[] { title.vertices[0].position.x, title.vertices[6].position.x });
	}
}
