using UnityEngine;

public class BoxLightControler : MonoBehaviour {
	
	/// <summary>
	/// Sized from lightNumber, which reads BoxLightState.FRAME_NUMBER; Update indexes the
	/// LIGHT_NUMBER axis with it, so both must stay equal (9).
	/// </summary>
	public GameObject[] lights = new GameObject[lightNumber];
	public static int lightNumber = BoxLightState.FRAME_NUMBER ;
	
	// Use this for initialization
	void Start () {
		display () ;
	}
	
	// Update is called once per frame
	void Update () {
		BoxLightState.checkFrame (Time.time) ;
		
		for (int i = 0 ; i < lightNumber ; i ++) {
			// Every light follows the shared static frame, so all controllers of this kind show
			// the same pattern in step.
			lights[i].active = BoxLightState.lightState[BoxLightState.curStyle, BoxLightState.curFrame, i] ;
		}
	}
	
	public void display () {
		// stop() disabled this script; the show runs again from here, as at game over.
		enabled = true ;
		BoxLightState.getInstance () ;
		BoxLightState.start () ;
	}
	
	public void stop () {
		for (int i = 0 ; i < lightNumber ; i ++) {
			lights[i].active = false ;
		}
		// Disabling the component stops Update, so the lights stay off until it is enabled again.
		enabled = false ; // Stop Current Script Componet
	}
}
