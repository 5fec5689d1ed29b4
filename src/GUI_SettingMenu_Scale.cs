/*
 * Awake scales the GUITexture inset by screen width and height over the 480×800 reference, with
 * its corner at the origin.
 */
using UnityEngine;

public class GUI_SettingMenu_Scale : MonoBehaviour {
	void Awake () {
		float screenWscale = (float)Screen.width / GlobalDefine.STANDARD_SCREEN_WIDTH;
		float screenHscale = (float)Screen.height / GlobalDefine.STANDARD_SCREEN_HEIGHT;
		float textureW = guiTexture.pixelInset.width * screenWscale;
		float textureH = guiTexture.pixelInset.height * screenHscale;
		guiTexture.pixelInset = new Rect(0, 0, textureW, textureH);
	}
}
