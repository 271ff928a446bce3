// The engine's part, in short: adds blank placeholders for the editor's assets, builds each level's
// objects as it is loaded, runs frames and taps buttons by name.
//   dotnet run --project example -- [WIDTHxHEIGHT] [TAP...]
using System;
using UnityEngine;

/// <summary>
/// Registers blank resources that the game loads at runtime: an audio manager with four sources, a
/// digit prefab and ten digit materials. It then loads the top level, and each time a load leaves
/// no UI root it builds that level's objects and runs three one-second frames. An optional first
/// argument such as 800x600 sets the screen to 800 by 600, and taps then start at args[1]. Each
/// later argument is either Back, which presses Escape for one frame and then releases it, or the
/// name of a button that gets OnClick followed by a tenth-of-a-second frame.
/// </summary>
class Program {
	static string[] names = { "Title", "Start", "Book", "Line", "Twitter", "Review", "Promotion" };
	static string[] functions = { "AppLoadTitle", "AppLoadStart", "AppLoadIllustratedBook", "callLine", "callTwitter", "callReview", "callAppliPromotion" };

	static void Main(string[] args) {
		int first = 0;
		string[] size = args.Length > 0 ? args[0].Split('x') : new string[0];
		if (size.Length == 2 && int.TryParse(size[0], out Screen.width) && int.TryParse(size[1], out Screen.height)) first = 1;

		GameObject audio = new GameObject("AudioManager");
		Resources.Add("Prefabs/Audio/AudioManager", audio);
		AudioManager manager = audio.AddComponent<AudioManager>();
		// These four fields are what SoundPlay picks from by name, and DontDestroyObj keeps the
		// object through every later level load.
		manager.AudioBGM.BGM_GameMain = audio.AddComponent<AudioSource>();
		manager.AudioBGM.BGM_MainSound01 = audio.AddComponent<AudioSource>();
		manager.AudioSE.SE_Button = audio.AddComponent<AudioSource>();
		manager.AudioSE.SE_GameStart = audio.AddComponent<AudioSource>();
		audio.AddComponent<DontDestroyObj>();
		GameObject number = new GameObject("number");
		number.AddComponent<Renderer>();
		Resources.Add("Prefab/number", number);
		// One material per digit, number0 to number9, so DynamicNumber can show digit d with
		// material d.
		for (int n = 0; n < 10; n++) Resources.Add("Materials/DynamicNumber/number" + n, new Material());

		Application.LoadLevel("SceneTop");
		GameObject root = null;
		// There is no loop condition: the loop ends at the break once every argument is used,
		// after building whatever level the last tap loaded.
		for (int i = first; ; i++) {
				// Every load takes the UI root away: build the level that came
			if (root == null) {
				root = Build(Application.loadedLevelName);
				for (int f = 0; f < 3; f++) Engine.Frame(1);
			}
			if (i >= args.Length) break;
			if (args[i] == "Back") {
				// Escape is held for a single frame and released in the next, so the back handler
				// sees exactly one press.
				Engine.Frame(0.1f, KeyCode.Escape);
				Engine.Frame(0.1f);
				continue;
			}
			GameObject button = GameObject.Find(args[i]);
			// An unknown name is reported and skipped, so the remaining taps still run.
			if (button == null) {
				Console.WriteLine("No button " + args[i] + " in " + Application.loadedLevelName);
				continue;
			}
			button.SendMessage("OnClick");
			Engine.Frame(0.1f);
		}
	}

	static GameObject Build(string level) {
		// Only the top level gets the game manager and its two preference buttons; DontDestroyObj
		// lets later levels keep it.
		if (level == "SceneTop") {
			GameObject game = new GameObject("GameManager");
			game.AddComponent<GameDataManager>();
			game.AddComponent<GameManager>();
			game.AddComponent<DontDestroyObj>();
			Button(game, "OpenAll", "setAllPlayerPrefs");
			Button(game, "DeleteAll", "deleteAllPlayerPrefs");
			new GameObject("Ads").AddComponent<AdsManager>();
		}
		GameObject root = new GameObject("UI Root");
		root.AddComponent<UIRoot>();
		root.AddComponent<NGUIUtilScalableUIRoot>();
		DisplaySettingManager display = root.AddComponent<DisplaySettingManager>();
		// Both flags are on, so the display manager works out its width and height offsets, as the
		// display test also does.
		Engine.SetField(display, "ChangeWidthFlg", true);
		Engine.SetField(display, "ChangeHeightFlg", true);
		root.AddComponent<JudgeDeviceController>();
		root.AddComponent<BtnActController>();
		root.AddComponent<AidAdContoller>();
		root.AddComponent<AndroidBackBtn>();
		// ScenePlay hides the icon ad, and every other level shows it.
		if (level == "ScenePlay") root.AddComponent<ImobileIconFalse>();
		else root.AddComponent<ImobileIconShow>();
		for (int n = 0; n < names.Length; n++) Button(root, names[n], functions[n]);
		if (level == "ScenePlay") {
			// Each result button has no parent, so its tap reaches the BtnMoveResultsController on
			// the same object, whose stageNum n becomes ResultsNo before SceneResults loads.
			for (int n = 0; n < 6; n++) Button(null, "Result" + n, "MoveResultsActionNomal").AddComponent<BtnMoveResultsController>().stageNum = n;
		}
		return root;
	}

		// A button is an object with GameButtonManager; with no parent it is its own root
	static GameObject Button(GameObject parent, string name, string function) {
		GameObject button = new GameObject(name);
		if (parent != null) button.transform.parent = parent.transform;
		// functionName is the message the button passes up to its root when it gets OnClick.
		button.AddComponent<GameButtonManager>().functionName = function;
		return button;
	}
}
