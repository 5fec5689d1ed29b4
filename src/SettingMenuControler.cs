using UnityEngine;

/// <summary>
/// The in-game menu that the back key opens; a touch on the shown menu resumes play.
/// </summary>
public class SettingMenuControler : MonoBehaviour {
	public GameObject GUI_Controler;
	
	public void moveIn () {
		animation.Play () ;
	}
	
	void Update () {
		if (GUIControler.state == GUIControler.GUI_STATE_DISPLAY_SETTING
			&& Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began) {
			GUI_Controler.GetComponent<GUIControler> ().wait () ;
		}
	}
}
