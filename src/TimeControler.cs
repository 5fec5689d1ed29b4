using UnityEngine;

/// <summary>
/// Switches between normal time and the slow motion of the last ball. The physics step is scaled
/// with the time, so the slowed ball follows the same path.
/// </summary>
public class TimeControler {
	public const float NORMAL_TIME_SCALE = 1.0f ;
	public const float SLOW_TIME_SCALE = 0.3f ;
	public const float NORMAL_FIXED_DELTA_TIME = 0.02f ;

	public static void normalTime () {
		Time.timeScale = NORMAL_TIME_SCALE ;
		Time.fixedDeltaTime = NORMAL_FIXED_DELTA_TIME ;
	}
	
	public static void slowTime () {
		Time.timeScale = SLOW_TIME_SCALE ;
		Time.fixedDeltaTime = NORMAL_FIXED_DELTA_TIME * Time.timeScale ;
	}
}
