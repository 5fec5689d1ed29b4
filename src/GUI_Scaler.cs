/*
 * Awake scales the GUITexture inset by the screen-to-reference ratio, then offsets it by half its
 * size, centring it: width 200 gives x −100.
 */
using UnityEngine;

public class GUI_Scaler : MonoBehaviour {
	float mWidth;
	float mHeight;
	float mWidthScale;
	float mHeightScale;
	
	void Awake () {
		float screenWscale = (float)Screen.width / GlobalDefine.STANDARD_SCREEN_WIDTH;
		float screenHscale = (float)Screen.height / GlobalDefine.STANDARD_SCREEN_HEIGHT;
		float textureW = guiTexture.pixelInset.width * screenWscale;
		float textureH = guiTexture.pixelInset.height * screenHscale;

		guiTexture.pixelInset = new Rect(-textureW / 2, -textureH / 2, textureW, textureH);
	}
}
