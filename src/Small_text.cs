/*
 * Screens under 300 pixels wide get text_small as their font.
 */
using UnityEngine;

public class Small_text : MonoBehaviour {
	public Font text_small;
	
	void Awake () {
		if (Screen.width < 300){//小尺寸手机
			guiText.font = text_small;
		}
	}
}
