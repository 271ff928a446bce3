using UnityEngine;


public class AndroidBackBtn : MonoBehaviour {
	

	void Awake(){
	}

		//ブラウザアプリとかでバックボタンにアクション設定するならこの辺で
	void Update () {
		// GetKey is true on every frame the key is held, so the dialog call repeats for as long as
		// it is down.
		if(Input.GetKey(KeyCode.Escape) || Input.GetKey(KeyCode.Menu)||Input.GetKey(KeyCode.Home) ){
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
