using UnityEngine;

public class LightAnimation : MonoBehaviour {

	// Use this for initialization
	void Awake() {
        // Stops any autoplay on load; Start then sets looping for later Play calls.
        animation.Stop();
    }
	
	void Start () {
        animation.wrapMode = WrapMode.Loop;
	}


}
