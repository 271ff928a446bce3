// Stand-in for the Aid ad SDK: no ad service here, so the dialog is only logged.
using UnityEngine;

public class Aid {
	public static void showDialog() {
		Debug.Log("Aid.showDialog");
	}
}
