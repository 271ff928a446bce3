/*
 * Button handlers that load the title, play and illustrated-book scenes, open share and store
 * pages in the browser, and show a promotion wall through an Android plugin. The three scene
 * loaders are private, so they can only be reached by name, for example through SendMessage as
 * GameButtonManager uses it.
 */
using UnityEngine;

public class BtnActController : MonoBehaviour {	//■タイトルボタン制御クラス

		// Use this for initialization
	void Start () {	
	}
	
			//★ボタン起動用関数群★
	void AppLoadTitle () {
		Debug.Log("[Button] AppLoadTitle");
		// LoadLevel looks the scene up by name, so the string must match a scene included in the
		// build.
		Application.LoadLevel("SceneTop");
	}
	
	void AppLoadStart () {
		Debug.Log("[Button] AppLoadStart");
		Application.LoadLevel("ScenePlay");
	}
	
	
	void AppLoadIllustratedBook() {
		Debug.Log("[Button] AppLoadIllustratedBook");
		Application.LoadLevel("SceneIllustratedBook");
	}
	
	/// <summary>
	/// OpenURL hands the address to the system, which opens it outside the game.
	/// </summary>
	public void callLine() {
		Debug.Log("[Button] callLine");
		Application.OpenURL("http://bit.ly/1lguXaG");
	}
	public void callTwitter() {								//twitter投稿
		Debug.Log("[Button] callTwitter");
		Application.OpenURL("http://bit.ly/1sHLN8m");
	}
	
	public void callReview() {										//レビュー
		Debug.Log("[Button] callReview");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.diagnostic.witch");
	}
	
	public void callAppliPromotion() {									//アプリプロモーション
		Debug.Log("[Button] callAppliPromotion");
		// Shows the AMoAd wall through its Android plugin.
		AndroidJavaClass wallPlugin = new AndroidJavaClass("com.amoad.amoadsdk.unity.WallPlugin");
		// The plugin call needs the current Android activity, read from the static currentActivity
		// field of UnityPlayer.
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		wallPlugin.CallStatic("showWall", activity);

	}





}
