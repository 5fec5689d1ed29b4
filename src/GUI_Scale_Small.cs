/*
 * On screens wider than 300 pixels, Awake scales the GUITexture inset by the screen-to-reference
 * ratio and puts its corner at the origin.
 */
using UnityEngine;

public class GUI_Scale_Small : MonoBehaviour {
	void Awake () {
		if (Screen.width > 300) {
			float screenWscale = (float)Screen.width / GlobalDefine.STANDARD_SCREEN_WIDTH;
			float screenHscale = (float)Screen.height / GlobalDefine.STANDARD_SCREEN_HEIGHT;
			float textureW = guiTexture.pixelInset.width * screenWscale;
			float textureH = guiTexture.pixelInset.height * screenHscale;
			guiTexture.pixelInset = new Rect(0, 0, textureW, textureH);
		}
	}
}
