/*
 * Holds the static frame clock and on/off table for a five-lamp chase read by RoadLightControler.
 * It calls getInstance and start, then checkFrame each Update, and reads lightState at curStyle
 * and curFrame. Unlike the box lights, this chase only runs forward and wraps around.
 */
using UnityEngine;
class RoadLightState {
	
	public static int STYLE_NUMBER = 1 ;
	public static int FRAME_NUMBER = 7 ; // ! Only Adjust For 5-Lights 
	public static int LIGHT_NUMBER = 5 ;
	public static float TIME_DELAY = 0.05f ;
	
	public static float lastFrameTime ;
	public static bool frameBack = true ;
	public static int frameStep = 1 ;
	public static int curStyle = 0 ;
	public static int curFrame = 0 ;
	
	public static bool[,,] lightState = new bool[STYLE_NUMBER, FRAME_NUMBER, LIGHT_NUMBER] ;
	
	public static bool looped = true ;
	public static bool backLoop = looped && true ;
	
	public static void getInstance () {
		// A pair of neighbouring lamps moves up one lamp per frame, with a lamp on its own at each
		// end in frames 0 and 5.
		lightState[0, 0, 0] = true ;
		lightState[0, 0, 1] = false ;
		lightState[0, 0, 2] = false ;
		lightState[0, 0, 3] = false ;
		lightState[0, 0, 4] = false ;
		
		lightState[0, 1, 0] = true ;
		lightState[0, 1, 1] = true ;
		lightState[0, 1, 2] = false ;
		lightState[0, 1, 3] = false ;
		lightState[0, 1, 4] = false ;
		
		lightState[0, 2, 0] = false ;
		lightState[0, 2, 1] = true ;
		lightState[0, 2, 2] = true ;
		lightState[0, 2, 3] = false ;
		lightState[0, 2, 4] = false ;
		
		lightState[0, 3, 0] = false ;
		lightState[0, 3, 1] = false ;
		lightState[0, 3, 2] = true ;
		lightState[0, 3, 3] = true ;
		lightState[0, 3, 4] = false ;
		
		lightState[0, 4, 0] = false ;
		lightState[0, 4, 1] = false ;
		lightState[0, 4, 2] = false ;
		lightState[0, 4, 3] = true ;
		lightState[0, 4, 4] = true ;
		
		lightState[0, 5, 0] = false ;
		lightState[0, 5, 1] = false ;
		lightState[0, 5, 2] = false ;
		lightState[0, 5, 3] = false ;
		lightState[0, 5, 4] = true ;
		
		// This all-off frame leaves a short gap before the sweep repeats.
		lightState[0, 6, 0] = false ;
		lightState[0, 6, 1] = false ;
		lightState[0, 6, 2] = false ;
		lightState[0, 6, 3] = false ;
		lightState[0, 6, 4] = false ;
	}
	
	public static void start () {
		lastFrameTime = Time.time ;
		looped = true ;
		backLoop = false ;
		curFrame = 0 ;
		curStyle = 0 ;
	}
	
	/// <summary>
	/// Steps forward and wraps from 6 to 0, so one cycle takes at least 0.35 s at one frame per
	/// 0.05 s.
	/// </summary>
	public static int nextFrame () {
		curFrame ++ ;
		if (curFrame >= FRAME_NUMBER) {
			curFrame = 0 ;
		}
		
		return curFrame ;
	}
	
	/// <summary>
	/// Advances at most one frame per call, because lastFrameTime jumps to curTime; returns whether
	/// the frame changed.
	/// </summary>
	public static bool checkFrame (float curTime) {
		float delta = curTime - lastFrameTime ;
		
		if (delta > TIME_DELAY) {
			curFrame = nextFrame () ;
			lastFrameTime = curTime ;
			return true ;
		}
		return false ;
	}
}
