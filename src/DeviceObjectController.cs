/*
 * Applies a given position, Euler rotation and scale to an object's local transform, keeping the
 * last values in fields.
 */
using UnityEngine;

public class DeviceObjectController : MonoBehaviour {	//■NextObject制御クラス
	GameObject	targetObject;
	Vector3 objectPosition;								//画像のPosition[座標]
	Vector3 objectRotation;								//画像のRotation[角度]
	Vector3 objectScale;								//画像のScale[大きさ]
		
	public void ObjectPositionSetting(GameObject tmpObject, Vector3 tmpPosition, Vector3 tmpRotation, Vector3 tmpScale) {		//Override：事前情報ありの場合


            targetObject = tmpObject;
            objectPosition = tmpPosition;
            objectRotation = tmpRotation;
            objectScale = tmpScale;
        
        targetObject.transform.localPosition = objectPosition;
	
        // The rotation arrives as Euler angles in degrees and is turned into a quaternion; all
        // three values are local, so they are relative to the parent.
        targetObject.transform.localRotation = Quaternion.Euler(objectRotation);
        targetObject.transform.localScale = objectScale;


      
	}

}
