/*
 * Holds static settings shared across scenes: an ad spot id and the Aid flag, which AdsManager
 * sets.
 */
using UnityEngine;

public class GameinfoScript : MonoBehaviour {
	public static string imobileSpotId = "YOUR_SPOT_ID";
	
	private static bool AidFlg;
    public static bool reloadFlg;

	// Use this for initialization
	void Start () {
	}
	
	public static void setAidFlg (bool flg){
		AidFlg = flg;
	}

	public static bool getAidFlg (){
		return AidFlg;
	}

}
