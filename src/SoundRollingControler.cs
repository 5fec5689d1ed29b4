/*
 * Plays the attached audio source on any trigger entry if GameStateControler.sound is set.
 */
using UnityEngine;

public class SoundRollingControler : MonoBehaviour {

	public Camera mainCamera;
	public AudioClip rollingSound;
	
	void OnTriggerEnter(Collider collider) {
		if (GameStateControler.sound){
			audio.Play();
		}
	}
}
