using UnityEngine;

public class ImobileIconShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Runs in Start, after every Awake in the scene, ImobileIconFalse included.
		ImobileIconController.setIconViewEnabled (1, true);
	}
	
}
