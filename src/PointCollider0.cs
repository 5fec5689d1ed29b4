/*
 * Sends POINT_0 to the Points object's PointControler on any trigger entry.
 */
using UnityEngine;

public class PointCollider0 : MonoBehaviour {
	
	void OnTriggerEnter(Collider collider) {
		GameObject.Find("Points").GetComponent<PointControler>().AddNewScore (PointState.POINT_0);
	}
}
