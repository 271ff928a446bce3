/*
 * Each frame, forces the NGUI UIRoot on this object to fixed-size scaling. It raises the manual
 * height when the screen is narrower than the manualWidth:manualHeight design ratio, so the design
 * width still fits. ratio reports screen pixels per UI unit vertically.
 */
using UnityEngine;

public class NGUIUtilScalableUIRoot : MonoBehaviour
{
    public int manualWidth = 640;
    public int manualHeight = 960;
    private UIRoot uiRoot_;

    public float ratio
    {
        get
        {
            // Returns 1 when no UIRoot is attached.
            if (!uiRoot_) return 1;
            return (float)Screen.height / uiRoot_.manualHeight;
        }
    }

    void Awake()
    {
        uiRoot_ = GetComponent<UIRoot>();
    }

    void Update()
    {
        // Does nothing until a UIRoot is found and both design sizes are positive, which also
        // avoids dividing by zero.
        if (!uiRoot_ || manualWidth <= 0 || manualHeight <= 0) return;
        int mh = manualHeight;
        // Example: a 320x960 screen with the 640x960 design gives (960*640)/(320*960) = 2, so mh
        // becomes 1920; screens wider than the ratio keep 960.
        float aspect = (float)(Screen.height * manualWidth) / (Screen.width * manualHeight);
        if (aspect > 1) mh = (int)(mh * aspect);
        if (uiRoot_.scalingStyle != UIRoot.Scaling.FixedSize)
        {
            uiRoot_.scalingStyle = UIRoot.Scaling.FixedSize;
        }
        if (uiRoot_.manualHeight != mh)
        {
            uiRoot_.manualHeight = mh;
        }
        // Clearing the minimum and maximum height limits keeps them from clamping the computed
        // height.
        if (uiRoot_.minimumHeight > 1)
        {
            uiRoot_.minimumHeight = 1;
        }
        if (uiRoot_.maximumHeight < int.MaxValue)
        {
            uiRoot_.maximumHeight = int.MaxValue;
        }
    }

}
