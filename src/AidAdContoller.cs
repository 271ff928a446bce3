/*
 * Shows the Aid dialog on every Start in SceneResults while SceneMoveFlg is set, and otherwise on
 * every second Start, counted in a static field shared by all instances.
 */
using UnityEngine;

public class AidAdContoller : MonoBehaviour {

	static int	AidShowNo = 0;
	static int	AidShowNo2;
	
	// Use this for initialization
	void Start () {
			//アイドル広告呼び出し
		if (Application.loadedLevelName == "SceneResults" && GameManager.GameDataInstance.SceneMoveFlg == true){
			Aid.showDialog();
			return;	
		}
		// The results-scene path returns before this line, so those calls do not advance the
		// count.
		AidShowNo++;
		if (AidShowNo % 2 == 0){
			AidShowNo = 0;
			Aid.showDialog();
			return;	
		}
	}
}
