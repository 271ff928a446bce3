/*
 * Keeps this object alive across scene loads, starting from its Awake.
 */
using UnityEngine;

public class DontDestroyObj : MonoBehaviour {

	void Awake () {
		 DontDestroyOnLoad (this);
	}
}
