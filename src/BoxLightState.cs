/*
 * Runs a light chase from static state that BoxLightControler reads each frame. display calls
 * getInstance, which must fill the table before the first read, and then start. Each Update then
 * calls checkFrame and reads lightState at curStyle and curFrame. Frames sweep back and forth
 * across the nine lamps, and every bounce at an end adds to lightCount. Once lightCount passes the
 * style's limit in lightsCount, changeStyle moves to the next style.
 */
using UnityEngine;
class BoxLightState {
	
	/// <summary>
	/// Table sizes. lightState is allocated from them once, when the class is initialized, so
	/// changing them later does not resize it.
	/// </summary>
	public static int STYLE_NUMBER = 2 ;
	public static int FRAME_NUMBER = 9 ;
	public static int LIGHT_NUMBER = 9 ;
	
	/// <summary>
	/// Minimum seconds between frames; checkFrame advances only when strictly more than this has
	/// passed.
	/// </summary>
	public static float TIME_DELAY = 0.1f ;
	
	public static float lastFrameTime ;
	/// <summary>
	/// Direction flag: false steps curFrame down, true steps it up. start does not reset it, so the
	/// direction carries over from one show to the next.
	/// </summary>
	public static bool frameBack = false ;
	public static int frameStep = 1 ;
	public static int curStyle = 0 ;
	public static int curFrame = 0 ;
	
	/// <summary>
	/// Indexed [style, frame, light]; true means that lamp is on in that frame.
	/// </summary>
	public static bool[,,] lightState = new bool[STYLE_NUMBER, FRAME_NUMBER, LIGHT_NUMBER] ;
	
	public static bool looped = true ;
	public static bool backLoop = looped && true ;
	
	/// <summary>
	/// Per-style bounce limit. A style ends when lightCount exceeds it, so style 0 runs three
	/// bounces and style 1 runs two.
	/// </summary>
	public static int[] lightsCount = new int[STYLE_NUMBER] ;
	public static int lightCount = 0 ;
	
	/// <summary>
	/// Writes the limits and the whole table with fixed values on every call. In style 0 only lamp
	/// i is on in frame i, a single lamp sweeping. Style 1 alternates all lamps on in even frames
	/// with all off in odd frames.
	/// </summary>
	public static void getInstance () {
		lightsCount[0] = 2 ;
		lightsCount[1] = 1 ;
		
		lightState[0, 0, 0] = true ;
		lightState[0, 0, 1] = false ;
		lightState[0, 0, 2] = false ;
		lightState[0, 0, 3] = false ;
		lightState[0, 0, 4] = false ;
		lightState[0, 0, 5] = false ;
		lightState[0, 0, 6] = false ;
		lightState[0, 0, 7] = false ;
		lightState[0, 0, 8] = false ;
		
		lightState[0, 1, 0] = false ;
		lightState[0, 1, 1] = true ;
		lightState[0, 1, 2] = false ;
		lightState[0, 1, 3] = false ;
		lightState[0, 1, 4] = false ;
		lightState[0, 1, 5] = false ;
		lightState[0, 1, 6] = false ;
		lightState[0, 1, 7] = false ;
		lightState[0, 1, 8] = false ;
		
		lightState[0, 2, 0] = false ;
		lightState[0, 2, 1] = false ;
		lightState[0, 2, 2] = true ;
		lightState[0, 2, 3] = false ;
		lightState[0, 2, 4] = false ;
		lightState[0, 2, 5] = false ;
		lightState[0, 2, 6] = false ;
		lightState[0, 2, 7] = false ;
		lightState[0, 2, 8] = false ;
		
		lightState[0, 3, 0] = false ;
		lightState[0, 3, 1] = false ;
		lightState[0, 3, 2] = false ;
		lightState[0, 3, 3] = true ;
		lightState[0, 3, 4] = false ;
		lightState[0, 3, 5] = false ;
		lightState[0, 3, 6] = false ;
		lightState[0, 3, 7] = false ;
		lightState[0, 3, 8] = false ;
		
		lightState[0, 4, 0] = false ;
		lightState[0, 4, 1] = false ;
		lightState[0, 4, 2] = false ;
		lightState[0, 4, 3] = false ;
		lightState[0, 4, 4] = true ;
		lightState[0, 4, 5] = false ;
		lightState[0, 4, 6] = false ;
		lightState[0, 4, 7] = false ;
		lightState[0, 4, 8] = false ;
		
		lightState[0, 5, 0] = false ;
		lightState[0, 5, 1] = false ;
		lightState[0, 5, 2] = false ;
		lightState[0, 5, 3] = false ;
		lightState[0, 5, 4] = false ;
		lightState[0, 5, 5] = true ;
		lightState[0, 5, 6] = false ;
		lightState[0, 5, 7] = false ;
		lightState[0, 5, 8] = false ;

		lightState[0, 6, 0] = false ;
		lightState[0, 6, 1] = false ;
		lightState[0, 6, 2] = false ;
		lightState[0, 6, 3] = false ;
		lightState[0, 6, 4] = false ;
		lightState[0, 6, 5] = false ;
		lightState[0, 6, 6] = true ;
		lightState[0, 6, 7] = false ;
		lightState[0, 6, 8] = false ;
		
		lightState[0, 7, 0] = false ;
		lightState[0, 7, 1] = false ;
		lightState[0, 7, 2] = false ;
		lightState[0, 7, 3] = false ;
		lightState[0, 7, 4] = false ;
		lightState[0, 7, 5] = false ;
		lightState[0, 7, 6] = false ;
		lightState[0, 7, 7] = true ;
		lightState[0, 7, 8] = false ;
		
		lightState[0, 8, 0] = false ;
		lightState[0, 8, 1] = false ;
		lightState[0, 8, 2] = false ;
		lightState[0, 8, 3] = false ;
		lightState[0, 8, 4] = false ;
		lightState[0, 8, 5] = false ;
		lightState[0, 8, 6] = false ;
		lightState[0, 8, 7] = false ;
		lightState[0, 8, 8] = true ;
		
		lightState[1, 0, 0] = true ;
		lightState[1, 0, 1] = true ;
		lightState[1, 0, 2] = true ;
		lightState[1, 0, 3] = true ;
		lightState[1, 0, 4] = true ;
		lightState[1, 0, 5] = true ;
		lightState[1, 0, 6] = true ;
		lightState[1, 0, 7] = true ;
		lightState[1, 0, 8] = true ;
		
		lightState[1, 1, 0] = false ;
		lightState[1, 1, 1] = false ;
		lightState[1, 1, 2] = false ;
		lightState[1, 1, 3] = false ;
		lightState[1, 1, 4] = false ;
		lightState[1, 1, 5] = false ;
		lightState[1, 1, 6] = false ;
		lightState[1, 1, 7] = false ;
		lightState[1, 1, 8] = false ;
		
		lightState[1, 2, 0] = true ;
		lightState[1, 2, 1] = true ;
		lightState[1, 2, 2] = true ;
		lightState[1, 2, 3] = true ;
		lightState[1, 2, 4] = true ;
		lightState[1, 2, 5] = true ;
		lightState[1, 2, 6] = true ;
		lightState[1, 2, 7] = true ;
		lightState[1, 2, 8] = true ;
		
		lightState[1, 3, 0] = false ;
		lightState[1, 3, 1] = false ;
		lightState[1, 3, 2] = false ;
		lightState[1, 3, 3] = false ;
		lightState[1, 3, 4] = false ;
		lightState[1, 3, 5] = false ;
		lightState[1, 3, 6] = false ;
		lightState[1, 3, 7] = false ;
		lightState[1, 3, 8] = false ;
		
		lightState[1, 4, 0] = true ;
		lightState[1, 4, 1] = true ;
		lightState[1, 4, 2] = true ;
		lightState[1, 4, 3] = true ;
		lightState[1, 4, 4] = true ;
		lightState[1, 4, 5] = true ;
		lightState[1, 4, 6] = true ;
		lightState[1, 4, 7] = true ;
		lightState[1, 4, 8] = true ;
		
		lightState[1, 5, 0] = false ;
		lightState[1, 5, 1] = false ;
		lightState[1, 5, 2] = false ;
		lightState[1, 5, 3] = false ;
		lightState[1, 5, 4] = false ;
		lightState[1, 5, 5] = false ;
		lightState[1, 5, 6] = false ;
		lightState[1, 5, 7] = false ;
		lightState[1, 5, 8] = false ;

		lightState[1, 6, 0] = true ;
		lightState[1, 6, 1] = true ;
		lightState[1, 6, 2] = true ;
		lightState[1, 6, 3] = true ;
		lightState[1, 6, 4] = true ;
		lightState[1, 6, 5] = true ;
		lightState[1, 6, 6] = true ;
		lightState[1, 6, 7] = true ;
		lightState[1, 6, 8] = true ;
		
		lightState[1, 7, 0] = false ;
		lightState[1, 7, 1] = false ;
		lightState[1, 7, 2] = false ;
		lightState[1, 7, 3] = false ;
		lightState[1, 7, 4] = false ;
		lightState[1, 7, 5] = false ;
		lightState[1, 7, 6] = false ;
		lightState[1, 7, 7] = false ;
		lightState[1, 7, 8] = false ;
		
		lightState[1, 8, 0] = true ;
		lightState[1, 8, 1] = true ;
		lightState[1, 8, 2] = true ;
		lightState[1, 8, 3] = true ;
		lightState[1, 8, 4] = true ;
		lightState[1, 8, 5] = true ;
		lightState[1, 8, 6] = true ;
		lightState[1, 8, 7] = true ;
		lightState[1, 8, 8] = true ;
	}
	
	/// <summary>
	/// Resets timing, frame, style and bounce count for a new show, but leaves frameBack as it was.
	/// </summary>
	public static void start () {
		lastFrameTime = Time.time ;
		looped = true ;
		backLoop = true ;
		curFrame = 0 ;
		curStyle = 0 ;
		lightCount = 0 ;
	}
	
	/// <summary>
	/// Moves one step in the current direction and bounces at either end. From frame 0 with
	/// frameBack false, the step gives -1, which flips the direction, clamps to 0 and counts a
	/// bounce. From frame 8 stepping up, 9 flips back to 8 when looped and backLoop are set.
	/// </summary>
	public static int nextFrame () {
		curFrame += frameBack ? frameStep : -frameStep ;
		if (curFrame >= FRAME_NUMBER) {
			if (looped) {
				if (backLoop) {
					frameBack = !frameBack ;
					curFrame = FRAME_NUMBER - 1 ;
				} else {
					curFrame = 0 ;
				}
			} else {
				curFrame = FRAME_NUMBER ;
			}
			lightCount ++ ;
		} else if (curFrame < 0) {
			frameBack = !frameBack ;
			curFrame = 0 ;
			lightCount ++ ;
		}
		
		return curFrame ;
	}
	
	public static void changeStyle () {
		curStyle = (curStyle + 1) % STYLE_NUMBER ;
		lightCount = 0 ;
	}
	
	/// <summary>
	/// Advances at most one frame per call and returns whether it did. Because lastFrameTime jumps
	/// to curTime, a 0.35 s gap still yields only one step.
	/// </summary>
	public static bool checkFrame (float curTime) {
		float delta = curTime - lastFrameTime ;
		
		if (delta > TIME_DELAY) {
			curFrame = nextFrame () ;
			lastFrameTime = curTime ;
			// Trace from start in style 0 with frameBack false: the first tick bounces at 0 (count
			// 1), the upward sweep bounces at 9 (count 2), and the downward sweep bounces at -1
			// (count 3 > 2), which switches to style 1.
			if (lightCount > lightsCount[curStyle]) {
				changeStyle () ;
			}
			return true ;
		}
		return false ;
	}
}
