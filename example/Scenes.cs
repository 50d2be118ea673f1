// The example plays the engine's part: these are the game's scenes and prefabs, each object with
// the scripts and inspector values that Unity's scene files would hold.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds every scene and prefab in code. register stores one builder per scene name and one prefab
/// per resource path, and SceneManager runs a scene's builder when that name is loaded. Each
/// builder sets a script's fields right after adding it.
/// </summary>
public static class Scenes {
	/// <summary>
	/// The parent is set before the local position, so x and y are taken from the parent, or from
	/// the world when there is none. The active flag is applied last.
	/// </summary>
	static GameObject obj(string name, float x, float y, Transform parent = null, bool active = true) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, y);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Every sprite in the scenes is fetched through this one Resources lookup by path, such as
	/// Icon/button-up.
	/// </summary>
	static Sprite sprite(string path) { return Resources.Load<Sprite>(path); }

	static TextMesh label(string name, float x, float y, string text, Transform parent = null) {
		TextMesh mesh = obj(name, x, y, parent).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	/// <summary>
	/// UI counterpart of label. A scene uses one or the other according to whether its scripts read
	/// Text or TextMesh.
	/// </summary>
	static Text uiText(string name, float x, float y, string text, Transform parent = null) {
		Text t = obj(name, x, y, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	/// <summary>
	/// Every button starts showing the up sprite, and its script T is added after the renderer, so
	/// the renderer already exists when T is added.
	/// </summary>
	static T button<T>(string name, float x, float y, Transform parent = null) where T : Component {
		GameObject g = obj(name, x, y, parent);
		g.AddComponent<SpriteRenderer>().sprite = sprite("Icon/button-up");
		return g.AddComponent<T>();
	}

	/// <summary>
	/// Gives a ButtonChangeScene its target scene and both sprites; the up sprite is the one the
	/// button already shows.
	/// </summary>
	static ButtonChangeScene sceneButton(string name, float x, float y, string next) {
		ButtonChangeScene b = button<ButtonChangeScene>(name, x, y);
		b.NextScene = next;
		b.btnUp = sprite("Icon/button-up");
		b.btnDown = sprite("Icon/button-down");
		return b;
	}

	/// <summary>
	/// Every back button sits at (-2, 4.5), across from the token count at (2, 4.5). It gets only a
	/// scene name, with no sprites.
	/// </summary>
	static void back(string next) { button<ChangeScene>("BtnBack", -2, 4.5f).NextScene = next; }

	/// <summary>Token count (a TextMesh in the scenes without UI), back key and banner, as every menu scene has them.</summary>
	static void common(bool textMesh = false) {
		// Kategori, DaftarLevel, Setting, Credit and HowToPlay pass true. MainMenu, DaftarSoal and
		// JawabSoal use the UI Text with CoinText.
		if (textMesh)
			label("Coin", 2, 4.5f, "").gameObject.AddComponent<CoinTextMesh>();
		else
			uiText("Coin", 2, 4.5f, "").gameObject.AddComponent<CoinText>();
		// QuitApp gets its own object at the origin, once in each scene that calls common.
		obj("QuitApp", 0, 0).AddComponent<QuitApp>();
	}

	/// <summary>The buy-more panel with one BuyCoin button per token product, and its stopper.</summary>
	static GameObject[] buyPanel() {
		// The panel starts inactive and the buy buttons are its children, so they appear only with
		// it. The IAP object stays outside the panel and active.
		GameObject panel = obj("MoreCoin", 0, 0, null, false);
		UnityIAPLoad iap = obj("IAP", 0, 0).AddComponent<UnityIAPLoad>();
		// Buttons stack downward one unit apart; with three products they sit at y = 1, 0 and -1.
		float y = 1;
		foreach (string id in UnityIAPLoad.coinProducts.Keys) {
			BuyCoin buy = button<BuyCoin>("Buy_" + id, 0, y, panel.transform);
			buy.idProduct = id;
			buy.scriptUIAPLoad = iap;
			y -= 1;
		}
		// Index 0 is the panel and index 1 an inactive Stopper. Callers hand both to
		// MoreCoinActive or HelpYes as moreCoin and stopper.
		return new[] { panel, obj("Stopper", 0, 0, null, false) };
	}

	/// <summary>
	/// Fields are written by name through PlayerLoop.set. Awal passes MainMenu with isForce true,
	/// while LoadingScene passes no scene, which is the scene ChangeSceneLevel loads after setting
	/// SetUpGame.nextSceneLoad.
	/// </summary>
	static void loader(string scene, bool isForce) {
		SceneLoader sceneLoader = obj("Loader", 0, 0).AddComponent<SceneLoader>();
		PlayerLoop.set(sceneLoader, "scene", scene);
		PlayerLoop.set(sceneLoader, "isForce", isForce);
		PlayerLoop.set(sceneLoader, "loadingText", uiText("LoadingText", 0, -1, ""));
		Image bar = obj("LoadingBar", 0, -2).AddComponent<Image>();
		bar.sprite = sprite("Icon/bar");
		PlayerLoop.set(sceneLoader, "loadingBar", bar);
	}

	public static void register() {
		// Prefabs are registered before Program loads the first scene, so LevelMain, SoalMain and
		// the other scripts find them through Resources.Load. The Kat tile always leads to
		// DaftarLevel.
		Resources.register("Prefabs/Kat", PlayerLoop.prefab(() => {
			GameObject kat = obj("Kat", 0, 0);
			kat.AddComponent<SpriteRenderer>();
			kat.AddComponent<KategoriScene>();
			kat.AddComponent<ChangeScene>().NextScene = "DaftarLevel";
			return kat;
		}));
		Resources.register("Prefabs/Level", PlayerLoop.prefab(() => {
			GameObject level = obj("Level", 0, 0);
			level.AddComponent<SpriteRenderer>().sprite = sprite("Icon/level-tile");
			level.AddComponent<LevelScene>();
			level.AddComponent<ChangeSceneLevel>();
			// Name is added before Star so it stays child 0, where LevelMain writes the level's
			// name.
			label("Name", -0.5f, 0, "", level.transform);
			obj("Star", 1, 0, level.transform).AddComponent<SpriteRenderer>();
			return level;
		}));
		Resources.register("Prefabs/Soal", PlayerLoop.prefab(() => {
			GameObject soal = obj("Soal", 0, 0);
			soal.AddComponent<SpriteRenderer>();
			soal.AddComponent<SoalScene>();
			soal.AddComponent<ChangeSceneSoal>();
			// Done must stay the only and first child, because SoalScene turns child 0 on or off
			// by the question's done flag.
			obj("Done", 0.4f, -0.4f, soal.transform).AddComponent<SpriteRenderer>().sprite = sprite("Icon/soal-done");
			return soal;
		}));
		// SoalMain makes one of these per page, under the Indicators object.
		Resources.register("Prefabs/Indi", PlayerLoop.prefab(() => {
			GameObject indi = obj("Indi", 0, 0);
			indi.AddComponent<SpriteRenderer>();
			indi.AddComponent<IndiPageOnOff>();
			return indi;
		}));

		// SetUpGame receives listSoal and analytics here before its Start copies analytics into
		// the static googleAnalytics and loads the saved data.
		SceneManager.register("Awal", () => {
			GameObject game = obj("GameManager", 0, 0);
			SetUpGame setUp = game.AddComponent<SetUpGame>();
			setUp.listSoal = game.AddComponent<ListSoal>();
			setUp.analytics = game.AddComponent<GoogleAnalyticsV4>();
			game.AddComponent<LoadGooglePlay>();
			game.AddComponent<AdMobLoad>();
			game.AddComponent<AdMobileCoreLoad>();
			loader("MainMenu", true);
		});
		SceneManager.register("LoadingScene", () => loader(null, false));
		SceneManager.register("MainMenu", () => {
			Text title = uiText("Title", 0, 3.5f, "QUIZY");
			title.fontSize = 40;
			title.alignment = TextAnchor.MiddleCenter;
			title.gameObject.AddComponent<LetterSpacing>().spacing = 20;
			label("BuildVer", 2, -4.5f, "").gameObject.AddComponent<BuildVerUpdate>();
			sceneButton("BtnPlay", 0, 1.5f, "Kategori");
			sceneButton("BtnHow", 0, 0.5f, "HowToPlay");
			button<ChangeScene>("BtnSetting", -1, -0.5f).NextScene = "Setting";
			button<ChangeScene>("BtnCredit", 1, -0.5f).NextScene = "Credit";
			button<RateMe>("BtnRate", 0, -1.5f);
			// The sample button also gets the editor note as onlyAndroid. Program.start sets the
			// platform to Android only when run with --android.
			OnlyAndroid sample = button<OnlyAndroid>("BtnSample", 0, -2.5f);
			sample.NextScene = "MobilecoreSample";
			sample.btnUp = sprite("Icon/button-up");
			sample.btnDown = sprite("Icon/button-down");
			sample.onlyAndroid = label("EditorNote", 0, -3.2f, "Ads show on Android only").gameObject;
			GameObject[] panel = buyPanel();
			// BtnCoin opens this scene's own buy panel.
			MoreCoinActive more = button<MoreCoinActive>("BtnCoin", 1, 4.5f);
			more.moreCoin = panel[0];
			more.stopper = panel[1];
			common();
		});
		SceneManager.register("Kategori", () => {
			obj("Categories", 0, 0).AddComponent<KategoriMain>();
			back("MainMenu");
			common(true);
		});
		SceneManager.register("DaftarLevel", () => {
			// LevelMain parents its tiles to Levels, and Levels carries ScrollDown because
			// ChangeSceneLevel takes ScrollDown from each tile's parent.
			GameObject category = obj("Category", 0, 4);
			category.AddComponent<SpriteRenderer>();
			category.AddComponent<CategoryText>().catText = label("CategoryName", 1, 0, "", category.transform);
			GameObject levels = obj("Levels", 0, 0);
			levels.AddComponent<ScrollDown>();
			levels.AddComponent<LevelMain>();
			obj("Ads", 0, 0).AddComponent<InterstitialShow>();
			back("Kategori");
			common(true);
		});
		SceneManager.register("DaftarSoal", () => {
			Image badge = obj("CategoryBadge", -1, 4).AddComponent<Image>();
			badge.gameObject.AddComponent<CanvasCategoryText>().catText = uiText("CategoryName", 0, 4, "");
			uiText("LevelNo", 1, 4, "").gameObject.AddComponent<CanvasLevelText>();
			GameObject soals = obj("Soals", 0, 0);
			// ScrollSoal and SoalMain share the Soals object, since SoalMain gets ScrollSoal from
			// its own object. allIndi is set here because SoalMain puts each page dot under it.
			soals.AddComponent<ScrollSoal>().allIndi = obj("Indicators", 0, -2.8f);
			soals.AddComponent<SoalMain>();
			back("DaftarLevel");
			common();
		});
		SceneManager.register("JawabSoal", jawabSoal);
		SceneManager.register("Setting", () => {
			button<ResetGame>("BtnReset", 0, 0);
			back("MainMenu");
			common(true);
		});
		SceneManager.register("Credit", () => {
			label("CreditText", 0, 0, "Quizy\nA picture quiz");
			back("MainMenu");
			common(true);
		});
		SceneManager.register("HowToPlay", () => {
			GameObject page = obj("HowPage", 0, 0);
			page.AddComponent<SpriteRenderer>().sprite = sprite("Art/howtoplay");
			page.AddComponent<ScrollHow>();
			back("MainMenu");
			common(true);
		});
		SceneManager.register("MobilecoreSample", () => obj("Sample", 0, 0).AddComponent<MobilecoreExample>());
	}

	/// <summary>
	/// Builds the answer scene around Picture, whose KeyboardGambar is given every part of the help
	/// layout: the small and big help areas, the answer and bottom boxes with their y values, and
	/// the Yes and No buttons.
	/// </summary>
	static void jawabSoal() {
		GameObject pic = obj("Picture", 0, 2);
		pic.AddComponent<SpriteRenderer>();
		pic.AddComponent<GUITexture>();
		LoadGambar loadGambar = pic.AddComponent<LoadGambar>();
		KeyboardGambar keyboard = pic.AddComponent<KeyboardGambar>();
		keyboard.smallPic = new Vector3(0.6f, 0.6f, 1);
		keyboard.indicator = obj("Indicator", 1.5f, 0.5f).transform;
		// The small picture of the help layout takes the player back, as the No button does.
		keyboard.normalPic = obj("NormalPic", 2, 3, null, false).transform;
		keyboard.normalPic.gameObject.AddComponent<HelpNo>().scriptKeyboardG = keyboard;
		keyboard.helpSmall = obj("HelpSmall", 0, 0.5f, null, false).transform;
		keyboard.helpBig = obj("HelpBig", 0, -3).transform;
		keyboard.titleText = uiText("HelpTitle", 0, 0.3f, "", keyboard.helpSmall);
		keyboard.descText = uiText("HelpDesc", 0, -0.2f, "", keyboard.helpSmall);
		// label leaves NotEnough active, so it is switched off straight after and starts hidden.
		keyboard.notEnoughGO = label("NotEnough", 0, -0.7f, "Not enough tokens", keyboard.helpSmall).gameObject;
		keyboard.notEnoughGO.SetActive(false);
		keyboard.botBox = obj("BotBox", 0, -3.5f).transform as RectTransform;
		keyboard.botSmallBoxPosY = -1.5f;
		keyboard.answerBox = obj("AnswerBox", 0, -1).transform as RectTransform;
		keyboard.ansSmallBoxPosY = 0;

		// The field sits inside answerBox. AnswerCheck subscribes to its onEndEdit in Start, and
		// that event is what Program's type command invokes.
		InputField field = obj("Answer", 0, 0, keyboard.answerBox).AddComponent<InputField>();
		AnswerCheck check = obj("AnswerCheck", 0, 0).AddComponent<AnswerCheck>();
		check.answerField = field;
		check.infoText = uiText("Info", 0, -0.6f, "", keyboard.answerBox);
		loadGambar.scriptAnswer = check;

		// Each row holds an object name, a title, a description and a token cost written as text.
		string[,] helps = {
			{ "HelpAuto", "Auto Answer", "Answers this question for you.", "50" },
			{ "HelpClue", "Clue", "Shows a clue about this character.", "10" },
			{ "HelpReveal", "Reveal Letters", "Shows some letters of the answer.", "20" },
			{ "HelpFB", "Ask Facebook's friends", "Asks your Facebook friends.", "0" },
			{ "HelpTwitter", "Ask Twitter's friends", "Asks your Twitter followers.", "0" },
			{ "HelpShare", "Share Screenshot", "Shares this question's screenshot.", "0" },
		};
		for (int i = 0; i < helps.GetLength(0); i++) {
			// Buttons stand one unit apart from x = -2.5, so the six rows land at -2.5 through
			// 2.5. The cost is parsed with int.Parse, so a cost that is not a whole number throws
			// while the scene is built.
			OpenDesc open = button<OpenDesc>(helps[i, 0], -2.5f + i, 0, keyboard.helpBig);
			open.scriptKeyboardG = keyboard;
			open.title = helps[i, 1];
			open.desc = helps[i, 2];
			open.cost = int.Parse(helps[i, 3]);
		}

		// HelpYes gets this scene's own buy panel and stopper.
		GameObject[] panel = buyPanel();
		HelpYes yes = button<HelpYes>("BtnYes", -1, -1, keyboard.helpSmall);
		yes.scriptKeyboardG = keyboard;
		yes.scriptAnswerCheck = check;
		yes.moreCoin = panel[0];
		yes.stopper = panel[1];
		// Yes and No are created and then hidden; KeyboardGambar keeps their transforms as btnYes
		// and btnNo.
		yes.gameObject.SetActive(false);
		keyboard.btnYes = yes.transform;
		HelpNo no = button<HelpNo>("BtnNo", 1, -1, keyboard.helpSmall);
		no.scriptKeyboardG = keyboard;
		no.gameObject.SetActive(false);
		keyboard.btnNo = no.transform;

		// Unlike back(), this back button carries both sprites through sceneButton and leads to
		// DaftarSoal.
		sceneButton("BtnBack", -2, 4.5f, "DaftarSoal");
		common();
	}
}
