/*
 * Keeps the score, ball count and bonus multiplier for a round, and shows them by swapping
 * materials taken from numbers. Each hit arrives through AddNewScore. It may raise the bonus when
 * the lit hole is hit, then picks the next lit hole and adds the score times the bonus. It then
 * spends one ball, and when none are left it ends the round through the ball, GUI and camera
 * objects.
 */
using UnityEngine;
using System.Collections;

public class PointControler : MonoBehaviour {

	public int score;
	public int balls;
	public int bonus;
	
	private static int INIT_SCORE_NUMBER = 0;
	/// <summary>
	/// Also the highest ball count showBalls can draw, since numbers holds entries 0 to 9 plus
	/// NUMBER_NULL at 10.
	/// </summary>
	private static int INIT_BALLS_NUMBER = 9;
	private static int INIT_BONUS_NUMBER = 1;
	private static int NUMBER_NULL = 10 ;
	private static int SHINING_POINT_NULL = -1 ;
	private static int SHINING_POINT_30 = 0 ;
	private static int SHINING_POINT_40 = 1 ;
	private static int SHINING_POINT_50 = 2 ;
	private static int SHINING_POINT_100_L = 3 ;
	private static int SHINING_POINT_100_R = 4 ;

	public GameObject ballLeft;
	public GameObject bonusNumber;

	public GameObject achivmentBoard;
	public GameObject mCamera;
	public GameObject shiningLight;
	public GameObject stars;
	public Transform starsPosition;
	public ParticleEmitter starsEmiter;
	public GameObject shiningHoleSound;
	
	public GameObject ballControler;
	public GameObject scoreBoard;
	
	public GameObject GUI_Controler;

	public Material[] numbers = new Material[11];
	public GameObject[] scores = new GameObject[4];
	public Transform[] shiningPosition = new Transform[5] ;
	
	public int shiningHole;

	public Texture TT_1000_Point ;
	public Texture TT_2000_Point ;
	public Texture TT_3000_Point ;
	
	public Texture TT_3_Hole ;
	public Texture TT_5_Hole ;
	public Texture TT_9_Hole ;
	
	// Normal Method Rount Count
	private static int roundCount = 0 ;

	void Awake () {
		// Reset round for normal method.
		roundCount = 0 ;
		
		// Calls the Java method internalHideFeatureView on the current Android activity;
		// OnApplicationPause repeats the same call.
		AndroidJavaClass classU = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = classU.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("internalHideFeatureView");
	}

	// Use this for initialization
	void Start () {
		initPoint();
	}
	
	public void initPoint () {
		initScore ();
		initBonus ();
		initBalls ();
		
		noShiningHole ();
		shiningLight.active = false ;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void noShiningHole () {
		shiningLight.active = false ;
		shiningHole = SHINING_POINT_NULL ;
	}
	
	public void randomShiningHole () {
		// Random.value can return exactly 1.0, which gives 5, one past the five shiningPosition
		// entries; that case is redrawn into 0 to 2.
		shiningHole = (int)(Random.value * 5) ;
		if (shiningHole == 5) {
			shiningHole = (int)(Random.value * 3) ;
		}
		
		shiningLight.active = true ;
		shiningLight.transform.position = shiningPosition[shiningHole].position ;
		shiningLight.animation.Play () ;
	}

	public int getBallsLeft () {
		return balls;
	}
	
	public int setBallsLeft (int newBalls) {
		balls = newBalls;
		showBalls();
		return balls;
	}
	
	public void initBalls () {
		balls = INIT_BALLS_NUMBER;
		showBalls();
	}
	
	public bool decreaseball () {
		if (balls > 0) {
			balls --;
			showBalls();
			return true;
		} else {
			return false;
		}
	}
	
	public void showBalls () {
		if (balls <= INIT_BALLS_NUMBER) {
			ballLeft.renderer.material = numbers[balls] ;
		}
	}

	public int getBonus () {
		return bonus;
	}
	
	public void setBonus (int newBonus) {
		bonus = newBonus;
		showBonus();
	}
	
	public bool increaseBonus () {
		// Caps the multiplier at 10. showBonus skips 10, so the display stays on 9 while the score
		// still multiplies by 10.
		if (bonus < 10) {
			bonus ++;
			showBonus();
			return true;
		} else {
			return false ;
		}
	}
	
	public void initBonus () {
		bonus = INIT_BONUS_NUMBER;
		showBonus();
	}
	
	public void showBonus () {
		if (bonus < 10) {
			bonusNumber.renderer.material = numbers[bonus] ;
		}
	}

	public void AddNewScore ( int getScore ) {
		int hitHole = SHINING_POINT_NULL ;
		// Both 100-point codes become 100 here, because 101 and 102 only tell the left and right
		// holes apart; scores below 30 map to no hole.
		switch ( getScore ) {
		case PointState.POINT_0:
			hitHole = SHINING_POINT_NULL ;
			break ;
		case PointState.POINT_10:
			hitHole = SHINING_POINT_NULL ;
			break ;
		case PointState.POINT_20:
			hitHole = SHINING_POINT_NULL ;
			break ;
		case PointState.POINT_30:
			hitHole = SHINING_POINT_30 ;
			break ;
		case PointState.POINT_40:
			hitHole = SHINING_POINT_40 ;
			break ;
		case PointState.POINT_50:
			hitHole = SHINING_POINT_50 ;
			break ;
		case PointState.POINT_100_L:
			getScore = 100 ;
			hitHole = SHINING_POINT_100_L ;
			break ;
		case PointState.POINT_100_R:
			getScore = 100 ;
			hitHole = SHINING_POINT_100_R ;
			break ;
		default:
			hitHole = SHINING_POINT_NULL ;
			break ;
		}
		
		// A bonus needs a lit hole and a hit on that same hole. shiningHole is -1 after low
		// scores, so a hit right after one never matches.
		if (shiningHole != SHINING_POINT_NULL) {
			if (hitHole == shiningHole) {
				starsPosition.position = shiningPosition[shiningHole].position ;
				starsEmiter.emit = true ;
				StartCoroutine(stopStars (1)) ;
				
				increaseBonus () ;
				
				if (!mCamera.animation.IsPlaying ("Move_near_camera")
					&& !mCamera.animation.IsPlaying ("Move_far_camera")
					&& !CameraBehaviour.cameraMoved) {
					mCamera.animation.Play () ;
				}
				
				if (GameStateControler.sound) {
					shiningHoleSound.audio.Play () ;
				}
			}
		}
		
		// Any hit of 30 or more lights a new random hole, possibly the same one; lower hits clear
		// it.
		if (getScore >= PointState.POINT_30) {
			randomShiningHole();
		} else {
			noShiningHole();
		}
		
		// The bonus was raised above before this multiply, so the matching hit already gets the
		// new value. With bonus 1 and the 30 hole lit, a hit on 30 gives bonus 2 and adds 60.
		getScore *= bonus ;
		score += getScore ;
	
		GameStateControler.setHighScore (score) ;
		showScore();
		
		// Each call spends one ball while any remain, so the ninth hit from the initial 9 ends the
		// round.
		decreaseball();
		if (balls <= 0){
			ballControler.GetComponent<BallControler>().gameOver();
			TimeControler.normalTime();
			mCamera.animation.Play("Move_far_camera");
			CameraBehaviour.cameraMoved = false;
			
			// Only the advance and progressive modes show a score board and add to the total
			// score; other modes just end the round.
			switch (GameMode.gameMode) {
			case GameMode.GAME_MODE_ADVANCE :
			{
				GUI_Controler.GetComponent<GUIControler> ().displayScoreBoard (score) ;
				// Total Score Control
				GameStateControler.addTotalScore (score) ;
				
				break ;
			}
			case GameMode.GAME_MODE_PROGRESSIVE :
			{
				GUI_Controler.GetComponent<GUIControler> ().displayProgressiveScoreBoard (score) ;
				// Total Score Control
				GameStateControler.addTotalScore (score) ;
				
				break ;
			}
			}
			
			roundCount ++ ;
		}
	}
	
	
	// Pause Finction. Used for Native Code Called Method
	void OnApplicationPause () 
	{ 
		AndroidJavaClass classU = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity = classU.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("internalHideFeatureView");
	}
	
	public void initScore(){
		score = INIT_SCORE_NUMBER;
		showScore();
	}
	
	public void showScore () {
		// The last position always shows 0, since every point value is a multiple of 10. The
		// digits of score/10 fill positions 2, 1 and 0 from the right.
		scores[3].renderer.material = numbers[0];
		
		// For score 1250, tscore is 125, so positions 2, 1 and 0 get 5, 2 and 1. Score 60 fills
		// only position 2 and leaves the rest NUMBER_NULL. Above 9990 only the lowest four digits
		// show.
		int i = 2;
		int tscore = score / 10;
		while (tscore > 0 && i >= 0) {
			scores[i--].renderer.material = numbers[tscore % 10];
			tscore = tscore / 10;
		}
		while (i >= 0) {
			scores[i--].renderer.material = numbers[NUMBER_NULL];
		}
	}
	
	// Star Shining
	public IEnumerator stopStars (float stopTime) {
		yield return new WaitForSeconds (stopTime) ;
		starsEmiter.emit = false ;
	}
}
