/*
 * Places icon ad view 1 at 50/68 of the screen height when this object wakes, and sets the shared
 * Aid flag two seconds after Start if it was still false.
 */
using UnityEngine;
using System.Collections;

public class AdsManager : MonoBehaviour{
		//広告IDはGameInfoで管理
	void Awake(){
	
			//ここでViewSizeを確定して設置
		int marginTop = Screen.height*50/68;
		
		// The margin uses integer math, so a 960-pixel-high screen gives 48000/68 = 705.
		ImobileIconController.createAdIcon(1, 5, 0, marginTop, 0, 0, 0, 0, false);
		ImobileIconController.setIconViewEnabled(1, true);
	}
	
	// Use this for initialization
	IEnumerator Start () {
		
		if(GameinfoScript.getAidFlg()==false){
			yield return new WaitForSeconds(2);
			GameinfoScript.setAidFlg(true);
		}
	}
}
