/*
 * Works out at Start how far content should shift on each enabled axis: half of the amount by
 * which the screen exceeds a standard size, capped at a maximum size. The result is zero when the
 * axis is off or the screen is not larger. The results go into static fields so other code can
 * read them once this Start has run.
 */
using UnityEngine;
                                                  				//■DisplaySettingManager
public class DisplaySettingManager : MonoBehaviour {
    
	[SerializeField]
	bool		ChangeWidthFlg;
	[SerializeField]
	bool		ChangeHeightFlg;
	[SerializeField]
	int			MAXWidthSize = 640;
	[SerializeField]
	int			StandardsWidthSize = 640;
	[SerializeField]
	int			MAXHeightSize = 1136;
	[SerializeField]
	int			StandardsHeightSize = 960;

	[HideInInspector]
	public static float		ChangeWidthSize = 0;
	[HideInInspector]
	public static float		ChangeHeightSize;

	
	void		Start() {
		float	InitWidth;
		float	InitHeight;

		// This is a divisor, not a size: it halves the extra screen space.
		float	halfsize = 2;

				//■初期値取得
		InitWidth = Screen.width;
		InitHeight = Screen.height;

				//■初期値からの移動量
		if(ChangeWidthFlg == true) {
			if(StandardsWidthSize < InitWidth) {
				if(MAXWidthSize > InitWidth) {
					ChangeWidthSize = (InitWidth-StandardsWidthSize) / halfsize;
				}else {
					// With the default width sizes both 640, any screen wider than 640 lands here
					// and yields 0.
					ChangeWidthSize = (MAXWidthSize - StandardsWidthSize) / halfsize;
				}
			}else {
				ChangeWidthSize = 0;
			}
		}else {
			ChangeWidthSize = 0;
		}


		if(ChangeHeightFlg == true) {
			if(StandardsHeightSize < InitHeight) {
				if(MAXHeightSize > InitHeight) {
					// Example with the default heights: a 1000-pixel screen gives (1000-960)/2 =
					// 20, and a 1280-pixel screen is capped at (1136-960)/2 = 88.
					ChangeHeightSize = (InitHeight - StandardsHeightSize) / halfsize;
				}else {
					ChangeHeightSize = (MAXHeightSize - StandardsHeightSize) / halfsize;
				}
			}else {
				ChangeHeightSize = 0;
			}
		}else {
			ChangeHeightSize = 0;
		}


        
		Debug.Log("DisplaySettingManager " + "[InitWidth=" + InitWidth + "] " + "[ConvertWidth=" + ChangeWidthSize + "]"  );
		Debug.Log("DisplaySettingManager " + "[InitHeight=" + InitHeight + "] " + "[ConvertHeight=" + ChangeHeightSize + "]"  );
	}
}
