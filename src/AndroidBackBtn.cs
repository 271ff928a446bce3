using UnityEngine;


public class AndroidBackBtn : MonoBehaviour {
	

	void Awake(){
	}

		//ブラウザアプリとかでバックボタンにアクション設定するならこの辺で
	void Update () {
		// GetKeyDown is true only on the frame the key goes down, so one press asks once.
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu)||Input.GetKeyDown(KeyCode.Home) ){
			Aid.showDialog();
		}
	}
	
	/* アプリケーション一時停止をトリガーにするならここらへん */
	void OnApplicationPause(bool pause) {
		if (pause)
		{
		} 
	}
	void OnApplicationQuit() {
	}
}
