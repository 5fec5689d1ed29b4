/*
 * Awake rescales the attached GUITexture's inset by screen size over the 480×800 reference, moving
 * x to 0 but keeping y.
 */
using UnityEngine;

public class GUI_Scale : MonoBehaviour {
	void Awake () {
		float screenWscale = (float)Screen.width / GlobalDefine.STANDARD_SCREEN_WIDTH;
		float screenHscale = (float)Screen.height / GlobalDefine.STANDARD_SCREEN_HEIGHT;
		float textureW = guiTexture.pixelInset.width * screenWscale;
		float textureH = guiTexture.pixelInset.height * screenHscale;
		guiTexture.pixelInset = new Rect(0, guiTexture.pixelInset.y, textureW, textureH);
	}
}
