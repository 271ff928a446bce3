/*
 * Disables icon ad view 1 as soon as this object wakes.
 */
using UnityEngine;

public class ImobileIconFalse : MonoBehaviour {
	void Awake () {
			ImobileIconController.setIconViewEnabled (1, false);
	}
}
