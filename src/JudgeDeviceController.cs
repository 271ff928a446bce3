/*
 * At Awake, sets a static flag when the screen height is exactly 1.5 times its width. It also
 * offers a static helper that applies a local position, Euler rotation and scale to any object.
 * Nothing sets the flag back to false, so once it is set it stays true.
 */
using UnityEngine;

public class JudgeDeviceController : MonoBehaviour {
	//端末が２，３Ｓどちらかの大きさを取る(W320*H480)
	static bool		flag4s;

	static GameObject	targetObject;
	static Vector3 objectPosition;								//画像のPosition[座標]
	static Vector3 objectRotation;								//画像のRotation[角度]
	static Vector3 objectScale;									//画像のScale[大きさ]

	void Awake(){
		float y = Screen.height;
		float x = Screen.width;
		// Example: 640 by 960 gives 640*3/2 = 960, so the flag is set, while 640 by 1136 does not
		// match.
		if(x * 3 / 2 == y){
			flag4s = true ;
		}

	}
	void Start () {

	}
	void Update () {

	}

	public static bool getFlag4s(){
		return flag4s;
	}

	public static void ObjectPositionSetting(GameObject tmpObject, Vector3 tmpPosition, Vector3 tmpRotation, Vector3 tmpScale) {		//Override：事前情報ありの場合	
		targetObject = tmpObject;
		objectPosition = tmpPosition;
		objectRotation = tmpRotation;
		objectScale = tmpScale;

		targetObject.transform.localPosition = objectPosition;
		targetObject.transform.localRotation = Quaternion.Euler(objectRotation);
		targetObject.transform.localScale = objectScale;
		
		
		
	}
}
