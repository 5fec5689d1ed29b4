/*
 * Reports POINT_100_L to the Points object's PointControler when anything enters.
 */
using UnityEngine;

public class PointCollider100L : MonoBehaviour {

	void OnTriggerEnter(Collider collider) {
		GameObject.Find("Points").GetComponent<PointControler>().AddNewScore (PointState.POINT_100_L);
	}
}
