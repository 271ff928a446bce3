/*
 * Stores its stageNum as the shared results page, then loads the results scene.
 */
using UnityEngine;

public class BtnMoveResultsController : MonoBehaviour {
	[HideInInspector]
	public	int stageNum;
	


	void MoveResultsActionNomal () {
		GameManager.GameDataInstance.ResultsNo = stageNum;
		Application.LoadLevel("SceneResults");
	}

}
