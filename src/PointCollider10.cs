/*
 * Any collider entering this trigger scores POINT_10 through the Points PointControler.
 */
using UnityEngine;

public class PointCollider10 : MonoBehaviour {

	void OnTriggerEnter(Collider collider) {
		GameObject.Find("Points").GetComponent<PointControler>().AddNewScore (PointState.POINT_10);
	}
	
}
