using UnityEngine;

public class RoadLightControler : MonoBehaviour {
	
	/// <summary>
	/// Arrays below are sized from this, so it must be set before them; LIGHT_NUMBER fixes the
	/// array length.
	/// </summary>
	public static int lightNumber = RoadLightState.LIGHT_NUMBER ; // ! Light Number is Assign Here
	
	public GameObject[] lightsLeft1 = new GameObject[lightNumber] ;
	public GameObject[] lightsLeft2 = new GameObject[lightNumber] ;
	public GameObject[] lightsRight1 = new GameObject[lightNumber] ;
	public GameObject[] lightsRight2 = new GameObject[lightNumber] ;
	// Use this for initialization
	void Start () {
		display () ;
	}
	
	// Update is called once per frame
	void Update () {
		RoadLightState.checkFrame (Time.time) ;
		
		for (int i = 0 ; i < lightNumber ; i ++) {
			// Reversed index so each strip runs in the opposite direction to the table order; all
			// four strips show the same frame.
			lightsLeft1[i].active = RoadLightState.lightState[RoadLightState.curStyle, RoadLightState.curFrame, lightNumber - i - 1] ;
			lightsLeft2[i].active = RoadLightState.lightState[RoadLightState.curStyle, RoadLightState.curFrame, lightNumber - i - 1] ;
			lightsRight1[i].active = RoadLightState.lightState[RoadLightState.curStyle, RoadLightState.curFrame, lightNumber - i - 1] ;
			lightsRight2[i].active = RoadLightState.lightState[RoadLightState.curStyle, RoadLightState.curFrame, lightNumber - i - 1] ;
		}
	}
	
	public void display () {
		// stop() disabled this script; the show runs again from here, as at game over.
		enabled = true ;
		RoadLightState.getInstance () ;
		RoadLightState.start () ;
	}
	
	/// <summary>
	/// Turns every strip off, then disables Update so they stay off.
	/// </summary>
	public void stop () {
		for (int i = 0 ; i < lightNumber ; i ++) {
			lightsLeft1[i].active = false ;
			lightsLeft2[i].active = false ;
			lightsRight1[i].active = false ;
			lightsRight2[i].active = false ;
		}
		enabled = false ; // Stop Current Script Componet
	}
}
