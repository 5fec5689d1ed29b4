/*
 * Plays this object's audio source whenever anything enters its trigger while sound is on.
 */
using UnityEngine;

public class SoundBallInBoxControler : MonoBehaviour {

	public Camera mainCamera;
	public AudioClip ballInBox;
	
	void OnTriggerEnter(Collider collider) {
		if (GameStateControler.sound){
			audio.Play();
		}
	}
	

}
