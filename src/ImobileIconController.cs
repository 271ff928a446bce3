/*
 * Wraps calls to an Android icon-ad plugin class. Each method looks up the current Unity activity
 * and passes it to a static plugin method, together with the view id and, on creation, the layout
 * values. A new Java class handle is made on every call.
 */
using UnityEngine;

public class ImobileIconController : MonoBehaviour {

		//Adiconの初期設定
	public static void createAdIcon(int adIconViewId,int iconNumber,int adLayoutWidth,int marginTop,int marginLeft,int marginRight,int iconSize,int iconSpace,bool titleEnable){
		AndroidJavaClass iconController = new AndroidJavaClass("com.uran.imoblieiconplugin.IconController");
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		// Arguments cross JNI in this exact order, so they must match the plugin method's
		// parameter list.
		iconController.CallStatic("createAdIcon", activity, 0 /* YOUR_PUBLISHER_ID */, 0 /* YOUR_MEDIA_ID */, adIconViewId, iconNumber, adLayoutWidth, marginTop, marginLeft, marginRight, iconSize, iconSpace, titleEnable ,false);
	}
	
		//Adiconの有効性の切り替え
	public static void setIconViewEnabled(int viewId, bool enable){
		AndroidJavaClass iconController = new AndroidJavaClass("com.uran.imoblieiconplugin.IconController");
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
		// The plugin method is enableAdIcon; enable is true to show the view and false to hide it.
		iconController.CallStatic("enableAdIcon", activity,viewId,enable);
	}

}
