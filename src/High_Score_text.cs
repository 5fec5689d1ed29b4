using UnityEngine;

public class High_Score_text : MonoBehaviour {
	//高分
	public Font text_high;						//高分字体
	
	// Use this for initialization
	void Awake () {
		// Only screens taller than 700 pixels switch to text_high; all others keep the font set on
		// the component.
		if (Screen.height > 700){//iphone5
			guiText.font = text_high;
		}
	}
}
