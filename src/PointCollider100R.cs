/*
 * Reports POINT_100_R to the Points object's PointControler when anything enters.
 */
using UnityEngine;

public class PointCollider100R : MonoBehaviour {
	
	void OnTriggerEnter(Collider collider) {
		GameObject.Find("Points").GetComponent<PointControler>().AddNewScore (PointState.POINT_100_R);
	}
}
