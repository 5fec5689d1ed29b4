/*
 * Calls GameStateControler.init and ObjectsInfo.init in Awake and hides the loading image. Start
 * then picks TT_background by GameStateControler.sence and turns audio on only when sound is set.
 */
using UnityEngine;

public class GameIniter : MonoBehaviour {
	public GameObject background;
	
	
	public GameObject loadingImage;
	public Texture[] TT_background = new Texture[SenceInfo.SENCE_NUMBER];

	void Awake () {
		GameStateControler.init ();
		ObjectsInfo.init ();
		loadingImage.active = false;
	}
	
	void Start () {
		background.guiTexture.texture = TT_background [GameStateControler.sence];
		if (!GameStateControler.sound) {
			audio.enabled=false;
		} else {
			audio.enabled=true;
		}
	}
}
