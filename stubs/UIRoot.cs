// Stand-in for NGUI's UI root: the settings that src/ writes, nothing else (laying out the UI is
// NGUI's renderer's work).
using UnityEngine;

public class UIRoot : MonoBehaviour {
	public enum Scaling { PixelPerfect, FixedSize }

	public Scaling	scalingStyle;
	public int		manualHeight;
	public int		minimumHeight;
	public int		maximumHeight;
}
