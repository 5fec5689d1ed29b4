/*
 * Reverses the x velocity of each rigidbody entering the trigger, keeping y and z.
 */
using UnityEngine;

public class RoadTrigger : MonoBehaviour {
	
	void OnTriggerEnter (Collider other) {
        other.gameObject.rigidbody.velocity = new Vector3 (-other.gameObject.rigidbody.velocity.x,
		other.gameObject.rigidbody.velocity.y,
		other.gameObject.rigidbody.velocity.z) ;
	}
}
