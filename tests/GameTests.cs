/*
 * xUnit tests that drive the game's components through the engine and check the prefs, objects,
 * levels and logged calls they leave behind. Before each test the constructor loads an empty
 * level, sets a 640x960 screen and clears all prefs. Output captures whatever a job writes to the
 * console, and Count finds how often a call appears in it. Engine.Frame advances time, optionally
 * with a key held, so timed and per-frame behaviour can be checked step by step.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests {
	/// <summary>
	/// Every logged plugin call passes this activity name, so expected log lines are built from it.
	/// </summary>
	const string Activity = "com.unity3d.player.UnityPlayer.currentActivity";

	/// <summary>
	/// Sits on a root and records what a button tap delivered: "plain" for the method with no
	/// argument, otherwise the value passed.
	/// </summary>
	class Receiver : MonoBehaviour {
		public object got;
		void Plain() { got = "plain"; }
		void Take(object value) { got = value; }
	}

	/// <summary>
	/// Runs before every test; loading a level destroys objects without DontDestroyObj, so earlier
	/// tests' objects don't linger.
	/// </summary>
	public GameTests() {
		Application.LoadLevel("Empty");
		Screen.width = 640;
		Screen.height = 960;
		PlayerPrefs.DeleteAll();
	}

		// What a job writes on standard output: Debug.Log and the stand-ins' logs
	static string Output(Action job) {
		TextWriter was = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// The finally puts the console back even when the job throws, so a failing job doesn't
		// swallow later output.
		try { job(); } finally { Console.SetOut(was); }
		return log.ToString();
	}

	static int Count(string log, string what) {
		// Splitting on a string leaves one more piece than there are occurrences: "xAyA" split on
		// "A" gives 3 pieces, so 2.
		return log.Split(what).Length - 1;
	}

	[Fact]
	public void StartUpInitialisesGalleryButtonsAndAudio() {
		GameObject prefab = new GameObject("AudioManager");
		Resources.Add("Prefabs/Audio/AudioManager", prefab);
		prefab.AddComponent<AudioManager>();
		GameManager.MsGameButtonFlg(false);
		GameObject game = new GameObject("GameManager");
		GameDataManager data = game.AddComponent<GameDataManager>();
		data.SceneMoveFlg = true;
		string log = Output(() => game.AddComponent<GameManager>());
		Assert.Same(data, GameManager.GameDataInstance);
		Assert.Contains("Init Text Load", log);
		// The constructor deleted all prefs, so start-up writes a fresh entry of six zeros.
		Assert.Equal("000000", PlayerPrefs.GetString("GalleryData"));
		Assert.True(GameManager.MsGameButtonFlg());
		Assert.False(data.SceneMoveFlg);
		// GameManager makes its own audio manager instead of using the registered prefab object,
		// and places it at (6, 0, 0).
		Assert.NotSame(prefab, AudioManager.instance.gameObject);
		Assert.Equal(new Vector3(6, 0, 0), AudioManager.instance.transform.localPosition);
	}

	[Fact]
	public void GalleryDataLoadsSavesAndClears() {
		PlayerPrefs.SetString("GalleryData", "010000");
		GameDataManager data = new GameObject("Data").AddComponent<GameDataManager>();
		Assert.Contains("Text Load OK", Output(data.LOADGameData));
		Assert.Equal("010000", data.PrsData);
		// Index 3 becomes '1': "010000" turns into "010100".
		data.SAVEGameData(3, '1');
		Assert.Equal("010100", PlayerPrefs.GetString("GalleryData"));
		data.setAllPlayerPrefs();
		Assert.Equal("111111", PlayerPrefs.GetString("GalleryData"));
		data.deleteAllPlayerPrefs();
		Assert.False(PlayerPrefs.HasKey("GalleryData"));
	}

	[Fact]
	public void ButtonTapReachesRootWithItsArguments() {
		GameObject root = new GameObject("Root");
		Receiver receiver = root.AddComponent<Receiver>();
		GameObject child = new GameObject("Button");
		child.transform.parent = root.transform;
		GameButtonManager button = child.AddComponent<GameButtonManager>();
		// The receiver is cleared before each tap, so a call that never arrives reads as null.
		Func<string, int, string, object> tap = (function, number, text) => {
			receiver.got = null;
			button.functionName = function;
			button.intArgument = number;
			button.strArgument = text;
			child.SendMessage("OnClick");
			return receiver.got;
		};
		GameManager.MsGameButtonFlg(true);
		Assert.Equal("plain", tap("Plain", 0, ""));
		// A zero int and an empty string count as absent, so a single argument arrives alone; when
		// both are given, they arrive as a string array.
		Assert.Equal(5, tap("Take", 5, ""));
		Assert.Equal("a", tap("Take", 0, "a"));
		Assert.Equal(new[] { "5", "a" }, (string[])tap("Take", 5, "a"));
		Assert.Null(tap("", 0, ""));
		GameManager.MsGameButtonFlg(false);
		// While the game button flag is off, taps are dropped unless the button's DoNotUseflags is
		// set.
		Assert.Null(tap("Plain", 0, ""));
		Engine.SetField(button, "DoNotUseflags", true);
		Assert.Equal("plain", tap("Plain", 0, ""));
	}

	[Fact]
	public void SceneMovesLoadTheirLevelsAndKeepOnlyDontDestroyObjects() {
		GameObject kept = new GameObject("Kept");
		kept.AddComponent<DontDestroyObj>();
		// Each row pairs a BtnActController message with the level it loads.
		string[,] moves = { { "AppLoadTitle", "SceneTop" }, { "AppLoadStart", "ScenePlay" }, { "AppLoadIllustratedBook", "SceneIllustratedBook" } };
		for (int i = 0; i < 3; i++) {
			GameObject ui = new GameObject("UI");
			ui.AddComponent<BtnActController>();
			ui.SendMessage(moves[i, 0]);
			Assert.Equal(moves[i, 1], Application.loadedLevelName);
			// Unity's overloaded == reports a destroyed object as null, which shows the level load
			// removed it.
			Assert.True(ui == null);
		}
		Assert.False(kept == null);
		GameManager.GameDataInstance = new GameObject("Data").AddComponent<GameDataManager>();
		BtnMoveResultsController results = new GameObject("Result").AddComponent<BtnMoveResultsController>();
		results.stageNum = 4;
		results.gameObject.SendMessage("MoveResultsActionNomal");
		Assert.Equal(4, GameManager.GameDataInstance.ResultsNo);
		Assert.Equal("SceneResults", Application.loadedLevelName);
	}

	[Fact]
	public void LinksOpenTheirUrlsAndPromotionShowsTheWall() {
		GameObject ui = new GameObject("UI");
		ui.AddComponent<BtnActController>();
		// Each link call logs OpenURL with its address, and the promotion logs the wall call with
		// the current activity.
		string log = Output(() => {
			foreach (string f in new[] { "callLine", "callTwitter", "callReview", "callAppliPromotion" }) ui.SendMessage(f);
		});
		Assert.Contains("OpenURL http://bit.ly/1lguXaG", log);
		Assert.Contains("OpenURL http://bit.ly/1sHLN8m", log);
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.diagnostic.witch", log);
		Assert.Contains("com.amoad.amoadsdk.unity.WallPlugin.showWall(" + Activity + ")", log);
	}

	[Fact]
	public void SoundPlayStartsOnlyItsSourceAndAllSoundStopStopsAll() {
		GameObject audio = new GameObject("Audio");
		AudioManager sound = audio.AddComponent<AudioManager>();
		AudioSource[] sources = {
			sound.AudioBGM.BGM_GameMain = audio.AddComponent<AudioSource>(),
			sound.AudioBGM.BGM_MainSound01 = audio.AddComponent<AudioSource>(),
			sound.AudioSE.SE_Button = audio.AddComponent<AudioSource>(),
			sound.AudioSE.SE_GameStart = audio.AddComponent<AudioSource>() };
		string[] names = { "BGM_GameMain", "BGM_MainSound01", "SE_Button", "SE_GameStart" };
		// When the named source is stopped, SoundPlay starts it and stops the other three.
		for (int i = 0; i < 4; i++) {
			foreach (AudioSource s in sources) s.Play();
			sources[i].Stop();
			sound.SoundPlay(names[i]);
			for (int j = 0; j < 4; j++) Assert.Equal(i == j, sources[j].isPlaying);
			// Already playing: the others are left as they are
			foreach (AudioSource s in sources) s.Play();
			sound.SoundPlay(names[i]);
			Assert.All(sources, s => Assert.True(s.isPlaying));
		}
		// An unknown name changes nothing.
		sound.SoundPlay("Unknown");
		Assert.All(sources, s => Assert.True(s.isPlaying));
		sound.allSoundStop();
		Assert.All(sources, s => Assert.False(s.isPlaying));
	}

	[Fact]
	public void IconAdIsMadeShownAndHiddenAndAidFlagWaitsTwoSeconds() {
		Screen.height = 1360;
		GameinfoScript.setAidFlg(false);
		string log = Output(() => new GameObject("Ads").AddComponent<AdsManager>());
		Assert.Contains("IconController.createAdIcon(" + Activity + ", 0, 0, 1, 5, 0, 1000, 0, 0, 0, 0, False, False)", log);
		Assert.Contains("IconController.enableAdIcon(" + Activity + ", 1, True)", log);
		// After 1.5 seconds the flag is still false, and the further 0.5 seconds reaches two
		// seconds and sets it.
		Engine.Frame(1.5f);
		Assert.False(GameinfoScript.getAidFlg());
		Engine.Frame(0.5f);
		Assert.True(GameinfoScript.getAidFlg());
		log = Output(() => new GameObject("Hide").AddComponent<ImobileIconFalse>());
		Assert.Contains("enableAdIcon(" + Activity + ", 1, False)", log);
		log = Output(() => {
			new GameObject("Show").AddComponent<ImobileIconShow>();
			// The show component acts only once a frame runs, whereas the hide component acts as
			// soon as it is added.
			Engine.Frame(0);
		});
		Assert.Contains("enableAdIcon(" + Activity + ", 1, True)", log);
	}

	[Fact]
	public void AidDialogOnEverySecondSceneOnResultsAndOnBackKey() {
		GameManager.GameDataInstance = new GameObject("Data").AddComponent<GameDataManager>();
		// Loads the level, adds the controller, runs one frame and returns how many dialogs were
		// logged.
		Func<string, int> scene = level => Count(Output(() => {
			Application.LoadLevel(level);
			new GameObject("UI").AddComponent<AidAdContoller>();
			Engine.Frame(0.1f);
		}), "Aid.showDialog");
		// Two ScenePlay loads give one dialog between them, so the dialog comes on every second
		// scene.
		Assert.Equal(1, scene("ScenePlay") + scene("ScenePlay"));
		GameManager.GameDataInstance.SceneMoveFlg = false;
		Assert.Equal(1, scene("SceneResults") + scene("SceneResults"));
		GameManager.GameDataInstance.SceneMoveFlg = true;
		// With SceneMoveFlg set, each results load shows its own dialog, 2 in all, instead of
		// every second one.
		Assert.Equal(2, scene("SceneResults") + scene("SceneResults"));
		new GameObject("Back").AddComponent<AndroidBackBtn>();
		// With no key held there is no dialog.
		Assert.Equal(0, Count(Output(() => Engine.Frame(0.1f)), "Aid.showDialog"));
		// Held for two frames: one press, one dialog
		Assert.Equal(1, Count(Output(() => { Engine.Frame(0.1f, KeyCode.Escape); Engine.Frame(0.1f, KeyCode.Escape); }), "Aid.showDialog"));
	}

	[Fact]
	public void DisplayOffsetsBelowBetweenAndAboveItsSizes() {
		// At width 720, heights 900, 1040 and 1300 give offsets 0, 40 and 88, while the width
		// offset stays 0.
		int[] heights = { 900, 1040, 1300 };
		float[] offsets = { 0, 40, 88 };
		for (int i = 0; i < 3; i++) {
			Screen.width = 720;
			Screen.height = heights[i];
			DisplaySettingManager display = new GameObject("Display").AddComponent<DisplaySettingManager>();
			Engine.SetField(display, "ChangeWidthFlg", true);
			Engine.SetField(display, "ChangeHeightFlg", true);
			Engine.Frame(0);
			Assert.Equal(offsets[i], DisplaySettingManager.ChangeHeightSize);
			Assert.Equal(0, DisplaySettingManager.ChangeWidthSize);
		}
	}

	[Fact]
	public void ScalableRootDeviceFlagAndObjectPlacement() {
		Screen.width = 720;
		Screen.height = 1280;
		GameObject root = new GameObject("Root");
		UIRoot ui = root.AddComponent<UIRoot>();
		ui.minimumHeight = 320;
		ui.maximumHeight = 1536;
		root.AddComponent<NGUIUtilScalableUIRoot>();
		root.AddComponent<JudgeDeviceController>();
		// One frame lets the scalable root apply: fixed size, a manual height of 1137 for
		// 720x1280, and the limits opened to 1 and int.MaxValue.
		Engine.Frame(0);
		Assert.Equal(UIRoot.Scaling.FixedSize, ui.scalingStyle);
		Assert.Equal(1137, ui.manualHeight);
		Assert.Equal(1, ui.minimumHeight);
		Assert.Equal(int.MaxValue, ui.maximumHeight);
		Assert.False(JudgeDeviceController.getFlag4s());
		Screen.width = 320;
		Screen.height = 480;
		// At 320x480 the flag is set as soon as the component is added, without a frame.
		new GameObject("Judge").AddComponent<JudgeDeviceController>();
		Assert.True(JudgeDeviceController.getFlag4s());

		Vector3 position = new Vector3(1, 2, 3), rotation = new Vector3(0, 90, 0), scale = new Vector3(2, 2, 2);
		GameObject first = new GameObject("First"), second = new GameObject("Second");
		new GameObject("Device").AddComponent<DeviceObjectController>().ObjectPositionSetting(first, position, rotation, scale);
		// The instance method and the static method must place an object identically.
		JudgeDeviceController.ObjectPositionSetting(second, position, rotation, scale);
		foreach (GameObject placed in new[] { first, second }) {
			Assert.Equal(position, placed.transform.localPosition);
			Assert.Equal(Quaternion.Euler(rotation), placed.transform.localRotation);
			Assert.Equal(scale, placed.transform.localScale);
		}
	}

	[Fact]
	public void ScoreDigitsAreShownAndDestroyed() {
		Material[] materials = new Material[10];
		for (int n = 0; n < 10; n++) Resources.Add("Materials/DynamicNumber/number" + n, materials[n] = new Material());
		GameObject prefab = new GameObject("number");
		prefab.AddComponent<Renderer>();
		Resources.Add("Prefab/number", prefab);
		Color red = new Color(1, 0, 0, 1);
		Vector3 scale = new Vector3(0.5f, 0.5f, 1);
		DynamicNumber number = new DynamicNumber(new Vector3(100, 5, 0), scale, new Vector3(0, 0, 0), red, "Score");
		// 305 is shown from its last digit: 5, 0 and 3 sit at x 100, 95 and 90, and each shown
		// material is tinted red.
		number.dispDynamicNumber(305);
		GameObject[] digits = GameObject.FindGameObjectsWithTag("Score");
		int[] shown = { 5, 0, 3 };
		Assert.Equal(3, digits.Length);
		for (int i = 0; i < 3; i++) {
			Assert.Same(materials[shown[i]], digits[i].renderer.material);
			Assert.Equal(new Vector3(100 - 5 * i, 5, 0), digits[i].transform.localPosition);
			Assert.Equal(scale, digits[i].transform.localScale);
			Assert.Equal(red, materials[shown[i]].color);
		}
		number.dynamicNumberAllDestroy("Score");
		Assert.Empty(GameObject.FindGameObjectsWithTag("Score"));
		number.dispDynamicNumber(42);
		// After clearing by tag, 42 makes only two digits.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Score").Length);
	}
}
