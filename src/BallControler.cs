/*
 * Runs a flick-to-throw ball game on a pool of nine balls. Each ball has an integer state: hold,
 * rolling, flying or goal. Update reads touches through one of two input paths, chosen by
 * GameStateControler.newMethod. A flick picks the first held ball, places it on the rail and
 * launches it, by force on the screen-swipe path or by a set velocity on the raycast path.
 * FixedUpdate then advances the states: a rolling ball that passes the passBox z is moved onto the
 * slope by MoveBall, and a ball dropping below GOAL_PLANE becomes a goal or goes back to hold.
 */
using UnityEngine;

public class BallControler : MonoBehaviour
{
	/// <summary>
	/// Size of every per-ball array below; ball indices run 0 to 8.
	/// </summary>
	private const int TOTAL_BALL_NUMBER = 9;
	private const float BALL_RADIUS = 0.045f;
	private const float GOAL_PLANE = 1.5f;
	private const float MAX_BALL_VELOCITY_Z = 13.4f;
	private const float MIN_BALL_VELOCITY_Z = 6.0f;
	private const float MAX_BALL_VELOCITY_X = 2.0f;
	private const float MIN_BALL_VELOCITY_X = -2.0f;
	private const float NEW_METHOD_VELOCITY_ACC = 1.2f;
	private const float NEW_METHOD_VELOCITY_ACC_REV = 1.2f;

	public GameObject mCamera;
	public GameObject orgBall;
	public GameObject ballNumberControler;
	public GameObject roadlightControler;
	public GameObject boxlightControler;
	public GameObject progressiveGoalContainer;
	public GameObject[] progressiveGoalNumber = new GameObject[4];

	public Texture[] progressiveGoalNumbers = new Texture[10];
	public Texture progressiveGoalNumber_N;
	public Transform zeroPoint;
	public Transform passBox;
	public Transform railWay;
	public Transform ballInitPosLeft;
	public Transform ballInitPosRight;
	public GameObject[] ball = new GameObject[TOTAL_BALL_NUMBER];
	/// <summary>
	/// One BALL_STATE_* value per ball; initGame sets every entry to BALL_STATE_HOLD.
	/// </summary>
	public int[] ballState = new int[TOTAL_BALL_NUMBER];
	public float[] lastFrameTime = new float[TOTAL_BALL_NUMBER];
	public Vector3[] lastFramePos = new Vector3[TOTAL_BALL_NUMBER];
	public float[] curFrameTime = new float[TOTAL_BALL_NUMBER];
	public Transform[] curFramePos = new Transform[TOTAL_BALL_NUMBER];
	public int curBallIndex;

	public Material MT_ball;

	public static float PRESS_X_SENSIVITY = 0.4f;
	public static float PRESS_Z_SENSIVITY = 0.4f;
	public static float FLY_Z_SENSIVITY = 0.75f;
	public static float MIN_PRESS_FORCE_Z = 300f;
	public static float MAX_PRESS_FORCE_Z = 670f;
	public static float MIN_PRESS_FORCE_X = -100f;
	public static float MAX_PRESS_FORCE_X = 100f;
	public static float MIN_DELTA_X = 20f * GlobalDefine.SCREEN_SCALE_WIDTH;

	const int BALL_STATE_ROLLING = 1;
	const int BALL_STATE_FLYING = 2;
	const int BALL_STATE_HOLD = -1;
	const int BALL_STATE_GOAL = -2;

	const float FLICK_DELTA_TIME = 0.03f;
	/// <summary>
	/// Upward swipe in pixels that ends a flick in checkInput before the finger lifts: a quarter of
	/// the screen height.
	/// </summary>
	static float FLICK_DELTA_LENGTH = Screen.height / 4;
	/// <summary>
	/// Time of the last launch. Both input paths ignore new swipes until DELTA_END_TIME (0.3 s) has
	/// passed since it.
	/// </summary>
	static float flickEndTime = 0f;
	static float DELTA_END_TIME = 0.3f;

	public static float BALL_INIT_POS_POWER;

	private bool startFlag = false;
	private float startTime;
	private float endTime;
	private Vector2 startPoint;
	private Vector2 endPoint;

	public bool useGravity = false;
	/// <summary>
	/// Set to 1 to 5 by FixedUpdate; 3 is neutral and adds no sideways force.
	/// </summary>
	public int gravityLevel;
	public static float GRAVITY_SENSIVITY = 2.4f;
	public float LEFT_LIMITE_1 = 0.3f;
	public float LEFT_LIMITE_2 = 0.6f;
	public float RIGHT_LIMITE_1 = -0.3f;
	public float RIGHT_LIMITE_2 = -0.6f;

	public bool lightFlag;
	private bool mHasPlayNear = false;

	private Vector3 startPosition;
	private Vector3 endPosition;

	static float STANDARD_DELTA_Y = 435 * Screen.height / GlobalDefine.STANDARD_SCREEN_HEIGHT;

	int BALL_LAYER = 10;
	float RAILWAY_WIDTH;

	void Awake()
	{
		// With multi-touch off, Input.touches[0] in the input methods is the only finger tracked.
		Input.multiTouchEnabled = false;
		TimeControler.normalTime();

	}

	// Use this for initialization
	void Start()
	{
		initGame();
	}
	
	void FixedUpdate()
	{
		// Tilt maps to five levels with the default limits: -acceleration.x above 0.6 gives 1,
		// above 0.3 gives 2, above -0.3 gives 3, above -0.6 gives 4, and anything lower gives 5.
		if (GameStateControler.gravity == true) {
			float inputGravity = -Input.acceleration.x;
			if (inputGravity > LEFT_LIMITE_2) {
				gravityLevel = 1;
			} else if (inputGravity > LEFT_LIMITE_1) {
				gravityLevel = 2;
			} else if (inputGravity > RIGHT_LIMITE_1) {
				gravityLevel = 3;
			} else if (inputGravity > RIGHT_LIMITE_2) {
				gravityLevel = 4;
			} else {
				gravityLevel = 5;
			}
			for (int i = 0; i < TOTAL_BALL_NUMBER; i++) {
				if (ballState[i] == BALL_STATE_ROLLING || ballState[i] == BALL_STATE_FLYING) {
					// The force along x is (gravityLevel - 3) * 2.4, so level 1 pushes -4.8, level
					// 3 gives none and level 5 pushes +4.8. Only rolling or flying balls are
					// pushed.
					ball[i].rigidbody.AddForce(Vector3.right * (gravityLevel - 3) * GRAVITY_SENSIVITY);
				}
			}
		}
		for (int i = 0; i < TOTAL_BALL_NUMBER; i++) {
			if (ballState[i] == BALL_STATE_ROLLING) {
				// PassSlope and MoveBall read this entry as the ball's current position and time.
				curFramePos[i] = ball[i].transform;
				curFrameTime[i] = Time.time;
				// On the first step past the passBox z, MoveBall places the ball on the slope and
				// sets its launch velocity; from then on the ball counts as flying.
				if (PassSlope(i)) {
					MoveBall(i);
					ballState[i] = BALL_STATE_FLYING;
				}
			} else if (ballState[i] == BALL_STATE_FLYING && ball[i].transform.position.y < GOAL_PLANE) {
				// ball has flied
				ball[i].rigidbody.isKinematic = true;
				ball[i].active = false;
				// A flying ball that drops below GOAL_PLANE beyond the passBox counts as a goal.
				// Short of it, the ball goes back to hold and can be flicked again.
				if (ball[i].transform.position.z > passBox.transform.position.z) {
					ballState[i] = BALL_STATE_GOAL;
				} else {
					ballState[i] = BALL_STATE_HOLD;
					// Plays the far camera animation only if the near one was played for the last
					// throw.
					if (mHasPlayNear) {
						mCamera.animation.Play("Move_far_camera");
						CameraBehaviour.cameraMoved = false;
					}
				}
			} else if (ball[i].transform.position.y < GOAL_PLANE && ball[i].transform.position.z < passBox.transform.position.z && ballState[i] != BALL_STATE_HOLD) {
				// ball has fell
				ball[i].rigidbody.isKinematic = true;
				// Any ball that is not held and is below GOAL_PLANE short of the passBox is reset
				// to hold in the same way.
				ball[i].active = false;
				ballState[i] = BALL_STATE_HOLD;
				if (mHasPlayNear) {
					mCamera.animation.Play("Move_far_camera");
					CameraBehaviour.cameraMoved = false;
				}
			}
		}
	}

	void Update()
	{
		// With newMethod false the screen-swipe path runs, and only when a touch exists. Otherwise
		// the raycast path runs, and it checks touchCount itself.
		if (GameStateControler.newMethod == false) {
			if (Input.touchCount > 0) {
				checkInput();
			}
		} else {
			checkInput2();
		}
	}

	void LateUpdate()
	{
		for (int i = 0; i < TOTAL_BALL_NUMBER; i++) {
			if (ballState[i] == BALL_STATE_ROLLING) {
				// Stores a copy of the position, apart from the live transform that curFramePos holds.
				lastFramePos[i] = ball[i].transform.position;
				// These previous-frame samples feed the crossing-time interpolation in MoveBall.
				lastFrameTime[i] = Time.time;
			}
		}
	}

	public void initGame()
	{
		roadlightControler.GetComponent<RoadLightControler>().display();
		boxlightControler.GetComponent<BoxLightControler>().display();
		TimeControler.normalTime();
		lightFlag = true;

		// Only progressive mode shows a round goal; other modes fall through the switch.
		switch (GameMode.gameMode) {
		case GameMode.GAME_MODE_PROGRESSIVE:
			showProgressvieNextGoal();
			break;
		}

		RAILWAY_WIDTH = ballInitPosRight.position.x - ballInitPosLeft.position.x;
		BALL_INIT_POS_POWER = RAILWAY_WIDTH / 2 * (0) / (Screen.width / 2);

		// Each ball is destroyed and re-created from orgBall at (i, 0.15, -16), held and
		// kinematic. Only ball 0 starts active.
		for (int i = 0; i < TOTAL_BALL_NUMBER; i++) {
			ballState[i] = BALL_STATE_HOLD;
			if (ball[i] != null) {
				Destroy(ball[i]);
			}
			ball[i] = (GameObject)Instantiate(orgBall, new Vector3(i, 0.15f, -16), Quaternion.identity);
			ball[i].name = "ball_" + i;
			if (GameStateControler.newMethod == true && GlobalDefine.isGalaxyY == false) {
				ball[i].GetComponent<TrailRenderer>().enabled = true;
			}
			if (i != 0) {
				ball[i].active = false;
			} else {
				ball[i].active = true;
			}
			ball[i].rigidbody.isKinematic = true;
			ball[i].layer = BALL_LAYER;
		}
		curBallIndex = 0;
		startFlag = false;
		// Starting the cooldown here means the first touch is accepted only after DELTA_END_TIME.
		flickEndTime = Time.time;
		mHasPlayNear = false;
	}
	
	public void gameOver()
	{
		roadlightControler.GetComponent<RoadLightControler>().display();
		boxlightControler.GetComponent<BoxLightControler>().display();
	}

	private void showProgressvieNextGoal()
	{
		setProgressvieNextGoal();
		progressiveGoalContainer.animation.Play();
	}

	private void setProgressvieNextGoal()
	{
		setPoint(ProgressiveStater.getRoundGoal(ProgressiveStater.getRound()), progressiveGoalNumber, progressiveGoalNumbers, progressiveGoalNumber_N);
	}
	
	/// <summary>
	/// Writes point into four digit slots from the right (index 3) leftward, and fills the
	/// remaining slots with TT_NUMBER_NULL. For 42, slot 3 gets 2 and slot 2 gets 4; point then
	/// reaches 0, j steps to 1, and slots 1 and 0 are blanked. For 0, only slot 3 shows a digit.
	/// Values of 10000 or more show their lowest four digits.
	/// </summary>
	private void setPoint(int point, GameObject[] scoreObjects, Texture[] score_numbers, Texture TT_NUMBER_NULL)
	{
		int j = 3;
		
		for (; j >= 0; j--) {
			scoreObjects[j].guiTexture.texture = score_numbers[point % 10];
			point /= 10;
			if (point == 0) {
				j--;
				break;
			}
		}
		for (; j >= 0; j--) {
			scoreObjects[j].guiTexture.texture = TT_NUMBER_NULL;
		}
	}

	void checkInput()
	{
		// A new touch starts a flick only after the cooldown. It picks the lowest-index held ball,
		// or keeps the previous index if no ball is held.
		if (Input.touches[0].phase == TouchPhase.Began) {
			if (Time.time - flickEndTime > DELTA_END_TIME) {	// avoiding multiple touch
				startFlag = true;
				for (int i = 0; i < TOTAL_BALL_NUMBER; i++) {
					if (ballState[i] == BALL_STATE_HOLD) {
						curBallIndex = i;
						break;
					}
				}
				if (lightFlag == true) {
					lightFlag = false;
					roadlightControler.GetComponent<RoadLightControler>().stop();
					boxlightControler.GetComponent<BoxLightControler>().stop();
				}
				startPoint = Input.touches[0].position;
				startTime = Time.time;
			}
		} else if (startFlag == true) {
			// The flick fires once the finger has moved up more than FLICK_DELTA_LENGTH, or the
			// touch has ended or been canceled. On screens narrower than 300 pixels, a touch
			// lasting FLICK_DELTA_TIME or less is dropped instead.
			if (Input.touches[0].position.y - startPoint.y > FLICK_DELTA_LENGTH
				|| Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled) {
				if (Screen.width < 300) {
					if (Time.time - startTime > FLICK_DELTA_TIME) {
						flickBall();
					} else {
						startFlag = false;
					}
				} else {
					flickBall();
				}
			}
		}
	}

	private void flickBall()
	{
		endPoint = Input.touches[0].position;
		endTime = Time.time;
		float deltaTime = endTime - startTime;
		float deltaX = endPoint.x - startPoint.x;
		float deltaZ = endPoint.y - startPoint.y;
		// On screens wider than 400 pixels, a sideways move under MIN_DELTA_X counts as straight.
		if (Mathf.Abs(deltaX) < MIN_DELTA_X && Screen.width > 400) {
			deltaX = 0;
		}
		
		// Launches only if the chosen ball is held and the swipe went up more than 10 pixels.
		if (curBallIndex < TOTAL_BALL_NUMBER && ballState[curBallIndex] == BALL_STATE_HOLD && deltaZ > 10) {
			// Force is swipe pixels per second times 0.4. A 300-pixel upward swipe in 0.2 s gives
			// 300 * 0.4 / 0.2 = 600, which is then scaled for non-standard screen sizes.
			float intentionForceX = deltaX * PRESS_X_SENSIVITY / deltaTime;
			float intentionForceZ = deltaZ * PRESS_Z_SENSIVITY / deltaTime;
			if (Screen.width != GlobalDefine.STANDARD_SCREEN_WIDTH || Screen.height != GlobalDefine.STANDARD_SCREEN_HEIGHT) {
				intentionForceX *= GlobalDefine.SCREEN_SCALE_WIDTH_REC;
				intentionForceZ *= GlobalDefine.SCREEN_SCALE_HEIGHT_REC;
			}
			
			//	calculate rotation
			Vector2 forceXZ = new Vector2(intentionForceX, intentionForceZ);
			forceXZ = RotateV2(forceXZ, getAlpha(startPoint));
			intentionForceX = forceXZ.x;
			intentionForceZ = forceXZ.y;
		
			// X is clamped to -100..100 and Z to 300..670, with Z capped at 620 on screens taller
			// than 900 pixels. A short, slow swipe therefore still launches at 300.
			if (intentionForceX > MAX_PRESS_FORCE_X) {
				intentionForceX = MAX_PRESS_FORCE_X;
			} else if (intentionForceX < MIN_PRESS_FORCE_X) {
				intentionForceX = MIN_PRESS_FORCE_X;
			}
			if (intentionForceZ > MAX_PRESS_FORCE_Z) {
				intentionForceZ = MAX_PRESS_FORCE_Z;
			} else if (intentionForceZ < MIN_PRESS_FORCE_Z) {
				intentionForceZ = MIN_PRESS_FORCE_Z;
			}
			if (Screen.height > 900 && intentionForceZ > 620f) {
				intentionForceZ = 620f;
			}
			lastFramePos[curBallIndex] = ball[curBallIndex].transform.position;
			lastFrameTime[curBallIndex] = Time.time;
			ballState[curBallIndex] = BALL_STATE_ROLLING;
			ball[curBallIndex].active = true;
			initPosition(curBallIndex);
			// When no other ball is held, this is the last throw. Time is slowed, the near camera
			// animation plays, and mHasPlayNear lets FixedUpdate play the far animation once the
			// ball lands.
			bool hasBallOnHold = false;
			for (int i = 0; i < TOTAL_BALL_NUMBER; i++) {
				if (ballState[i] == BALL_STATE_HOLD) {
					hasBallOnHold = true;
					break;
				}
			}
			flickEndTime = Time.time;
			
			// (Z, 0, -X) is perpendicular to the travel direction (X, 0, Z) in the ground plane,
			// so the torque spins the ball about a horizontal axis across its path. Its size runs
			// from 30 at Z = 300 to 50 at Z = 670.
			Vector3 forceVector = new Vector3(intentionForceZ, 0f, -intentionForceX);
			if (hasBallOnHold == true) {
				ball[curBallIndex].rigidbody.AddForce(intentionForceX, 0f, intentionForceZ);
				ball[curBallIndex].rigidbody.maxAngularVelocity = 18f;
				ball[curBallIndex].rigidbody.AddTorque(forceVector.normalized
                	* (30f + (intentionForceZ - MIN_PRESS_FORCE_Z) * 20f / (MAX_PRESS_FORCE_Z - MIN_PRESS_FORCE_Z)));
			} else {
				TimeControler.slowTime();
				GUIControler.slowTimeDisplay();
				CameraBehaviour.cameraMoved = true;
				mCamera.animation.Play("Move_near_camera");
				mHasPlayNear = true;
				
				// The force is divided by Time.timeScale as read after slowTime() is called.
				ball[curBallIndex].rigidbody.AddForce(intentionForceX / Time.timeScale, 0f, intentionForceZ / Time.timeScale);
				ball[curBallIndex].rigidbody.maxAngularVelocity = 18f;
				ball[curBallIndex].rigidbody.AddTorque(forceVector.normalized
                	* (30f + (intentionForceZ - MIN_PRESS_FORCE_Z) * 20f / (MAX_PRESS_FORCE_Z - MIN_PRESS_FORCE_Z)));
			}
			
			startFlag = false;
		}
	}

	/// <summary>
	/// On screens wider than 400 pixels, returns the angle whose tangent is the start point's
	/// horizontal offset from centre over its distance below STANDARD_DELTA_Y. Narrower screens use
	/// the horizontal offset over STANDARD_DELTA_Y alone. Below 300 pixels, x snaps to 0 when under
	/// 60 and to 120 when under 180.
	/// </summary>
	float getAlpha(Vector2 startP)
	{
		int realScreenStartPointX = (int)startP.x;
		if (Screen.width > 400f) {
			return Mathf.Atan((Screen.width / 2 - startP.x) / (STANDARD_DELTA_Y - startP.y));
		} else if (Screen.width < 300f) {
			if (startP.x < 60) {
				realScreenStartPointX = 0;
			} else if (startP.x < 180) {
				realScreenStartPointX = 120;
			}
		}
		return Mathf.Atan((Screen.width / 2 - realScreenStartPointX) / STANDARD_DELTA_Y);
	}
	
	private Vector2 RotateV2(Vector2 orgVector, float alpha)
	{
		return orgVector;
	}

	/// <summary>
	/// Snaps the touch start to a rail position and drops the ball there with physics on and
	/// velocity zeroed. Below 300 pixels, x rounds to the nearest multiple of 120 (170 becomes 120,
	/// 180 becomes 240). Otherwise, a start within an eighth of the width from centre moves to the
	/// exact centre.
	/// </summary>
	void initPosition(int ballIndex)
	{
		if (Screen.width < 300) {
			startPoint.x = (int)((startPoint.x + 60) / 120) * 120;
		} else if (Mathf.Abs(Screen.width / 2 - startPoint.x) < (Screen.width / 8)) {
			startPoint.x = Screen.width / 2;
			if (Mathf.Abs(Screen.width / 2 - endPoint.x) < (Screen.width / 8)) {
				endPoint.x = Screen.width / 2;
			}
		}
		ball[ballIndex].transform.position = 
			new Vector3(getPosX2(Screen.width > 300 ? startPoint.x : ((int)((startPoint.x + 60) / 120) * 120)), zeroPoint.position.y, zeroPoint.position.z);
		ball[ballIndex].rigidbody.isKinematic = false;
		ball[ballIndex].rigidbody.velocity = Vector3.zero;
	}
	
	/// <summary>
	/// Truncates posX to a tenth of the screen width, then maps 0..Screen.width linearly onto the
	/// rail from ballInitPosLeft to ballInitPosRight. At width 800, x = 437 becomes 400 and lands
	/// halfway along the rail.
	/// </summary>
	float getPosX2(float posX)
	{
		int snappedPosX = (int)(posX / (Screen.width / 10));
		snappedPosX *= (Screen.width / 10);
		posX = snappedPosX;
		return ballInitPosLeft.position.x + (ballInitPosRight.position.x - ballInitPosLeft.position.x) * (posX / Screen.width);
	}

	/// <summary>
	/// True once the ball's current z is past the passBox z.
	/// </summary>
	bool PassSlope(int ballIndex)
	{
		return curFramePos[ballIndex].transform.position.z > passBox.position.z;
	}

	/// <summary>
	/// time1 is how long the ball, at its current z speed, needed to go from last frame's z to the
	/// passBox; time2 is the rest of the frame period. The ball is placed the distance it covers in
	/// time2 up a slope tilted by railWay's x rotation, lifted BALL_RADIUS off the surface, and
	/// given a velocity along the slope.
	/// </summary>
	void MoveBall(int ballIndex)
	{
		if (GameStateControler.newMethod == true) {
			// Divides out the NEW_METHOD_VELOCITY_ACC (1.2) factor that flickBall2 applied at
			// launch.
			ball[ballIndex].rigidbody.velocity /= NEW_METHOD_VELOCITY_ACC;
		}
		float framePeriod = curFrameTime[ballIndex] - lastFrameTime[ballIndex];
		float curVz = ball[ballIndex].rigidbody.velocity.z;
		float time1 =  (passBox.position.z - lastFramePos[ballIndex].z) / curVz;
		float time2 = framePeriod - time1;
		float cosAlpha = Mathf.Abs(Mathf.Cos(Mathf.PI / 180 * railWay.transform.rotation.eulerAngles.x));
		float sinAlpha = Mathf.Abs(Mathf.Sin(Mathf.PI / 180 * railWay.transform.rotation.eulerAngles.x));
		// Physics.gravity.y is negative, so subtracting it adds g·cosα·t²/2 to the distance along
		// the slope.
		float deltaSlopeDistance = curVz * time2 - Physics.gravity.y * cosAlpha * time2 * time2 / 2;
		ball[ballIndex].transform.position = 
			new Vector3(curFramePos[ballIndex].position.x, 
				lastFramePos[ballIndex].y + deltaSlopeDistance * sinAlpha + BALL_RADIUS * cosAlpha, 
				passBox.position.z + deltaSlopeDistance * cosAlpha - BALL_RADIUS * sinAlpha);
		// x and z end up scaled by FLY_Z_SENSIVITY (0.75), and y by it twice, giving 0.5625.
		ball[ballIndex].rigidbody.velocity =
			new Vector3(ball[ballIndex].rigidbody.velocity.x, 
				(curVz - Physics.gravity.y * sinAlpha * time2) * sinAlpha * FLY_Z_SENSIVITY, 
				(curVz - Physics.gravity.y * sinAlpha * time2) * cosAlpha) * FLY_Z_SENSIVITY;
	}
	
	/// <summary>
	/// Tracks the finger by raycasting into layer 13 within 10 units and recording world hit
	/// points. Moving back toward lower z restarts the swipe from the new point, while moving
	/// forward updates the end point. The throw is tried once the points are more than 4 units
	/// apart or the touch ends, and it fires only if they are more than 0.5 apart. A swipe that
	/// leaves the layer fires too, if an end point later than the start exists.
	/// </summary>
	void checkInput2()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.touches[0];
			Camera camera = Camera.main;
			Ray ray = camera.ScreenPointToRay(touch.position);
			RaycastHit hit;
			bool isHit = Physics.Raycast(ray.origin, ray.direction, out hit, 10f, 1 << 13);
			if (isHit == true) {
				if (Time.time - flickEndTime > DELTA_END_TIME && startFlag == false) {	// avoiding multiple touch
					startFlag = true;
					for (int i = 0; i < TOTAL_BALL_NUMBER; i++) {
						if (ballState[i] == BALL_STATE_HOLD) {
							curBallIndex = i;
							break;
						}
					}
					if (lightFlag == true) {
						lightFlag = false;
						roadlightControler.GetComponent<RoadLightControler>().stop();
						boxlightControler.GetComponent<BoxLightControler>().stop();
					}
					startPosition = hit.point;
					startTime = Time.time;
				} else {
					if (hit.point.z < startPosition.z) {
						startPosition = hit.point;
						startTime = Time.time;
					} else {
						endPosition = hit.point;
						endTime = Time.time;
						if (Vector3.Distance(startPosition, endPosition) > 4f || Input.touches[0].phase == TouchPhase.Ended || Input.touches[0].phase == TouchPhase.Canceled) {
							if (Vector3.Distance(startPosition, endPosition) > 0.5f) {
								flickBall2();
							} else {
								startFlag = false;
							}
						}
					}
				}
			} else if (startFlag == true) {
				if (startTime < endTime && Vector3.Distance(startPosition, endPosition) > 0.5f) {
					flickBall2();
				} else {
					startFlag = false;
				}
			}
		}
	}

	/// <summary>
	/// Launch velocity is world displacement per second times 0.8, so a 3-unit forward swipe in 0.2
	/// s gives z = 12. z is held to 6..13.4 and x to -2..2.
	/// </summary>
	void flickBall2()
	{
		if (curBallIndex < TOTAL_BALL_NUMBER && ballState[curBallIndex] == BALL_STATE_HOLD && Vector3.Distance(startPosition, endPosition) > 2f && endPosition.z > startPosition.z && startTime < endTime) {
			Vector3 deltaStep = (endPosition - startPosition) / (endTime - startTime);
			deltaStep *= 0.8f;
			if (Mathf.Abs(deltaStep.z) > MAX_BALL_VELOCITY_Z) {
				deltaStep.z = MAX_BALL_VELOCITY_Z;
			} else if (Mathf.Abs(deltaStep.z) < MIN_BALL_VELOCITY_Z) {
				deltaStep.z = MIN_BALL_VELOCITY_Z;
			}
			if (deltaStep.x > MAX_BALL_VELOCITY_X) {
				deltaStep.x = MAX_BALL_VELOCITY_X;
			} else if (deltaStep.x < MIN_BALL_VELOCITY_X) {
				deltaStep.x = MIN_BALL_VELOCITY_X;
			}
			lastFramePos[curBallIndex] = ball[curBallIndex].transform.position;
			lastFrameTime[curBallIndex] = Time.time;
			ballState[curBallIndex] = BALL_STATE_ROLLING;
			ball[curBallIndex].active = true;
			initPosition2(curBallIndex);
			bool hasBallOnHold = false;
			for (int i = 0; i < TOTAL_BALL_NUMBER; i++) {
				if (ballState[i] == BALL_STATE_HOLD) {
					hasBallOnHold = true;
					break;
				}
			}
			// Torque along x runs from about 5.2 at z = 6 to 8 at z = 13.4. The velocity is then
			// raised by 1.2, which MoveBall divides back out.
			float torque = deltaStep.z / MAX_BALL_VELOCITY_Z * 5f + 3f;
			deltaStep *= NEW_METHOD_VELOCITY_ACC;
			flickEndTime = Time.time;
			if (hasBallOnHold == true) {
				ball[curBallIndex].rigidbody.velocity = deltaStep;
				ball[curBallIndex].rigidbody.maxAngularVelocity = 50f;
				ball[curBallIndex].rigidbody.AddTorque(torque, 0f, 0f);
			} else {
				TimeControler.slowTime();
				GUIControler.slowTimeDisplay();
				CameraBehaviour.cameraMoved = true;
				mCamera.animation.Play("Move_near_camera");
				mHasPlayNear = true;
				
				ball[curBallIndex].rigidbody.velocity = deltaStep;
				ball[curBallIndex].rigidbody.maxAngularVelocity = 50f;
				ball[curBallIndex].rigidbody.AddTorque(torque / Time.timeScale, 0f, 0f);
			}
		}
		// Cleared even when the checks fail, so the next hit on layer 13 starts a new swipe.
		startFlag = false;
	}

	/// <summary>
	/// Extends the swipe line to zeroPoint's z to choose the launch x, clamped to the rail ends.
	/// Start (0, 0, 2), end (1, 0, 4) and zeroPoint z = 0 give posX = (0 - 2) / 2 * 1 + 0 = -1.
	/// </summary>
	void initPosition2(int ballIndex)
	{
		float posX = ((zeroPoint.position.z - startPosition.z) / (endPosition.z - startPosition.z))
			* (endPosition.x - startPosition.x) + startPosition.x;
		
		if (posX < ballInitPosLeft.position.x) {
			posX = ballInitPosLeft.position.x;
		} else if (posX > ballInitPosRight.position.x) {
			posX = ballInitPosRight.position.x;
		}
		
		ball[ballIndex].transform.position = new Vector3(posX, zeroPoint.position.y, zeroPoint.position.z);
		ball[ballIndex].rigidbody.isKinematic = false;
		ball[ballIndex].rigidbody.velocity = Vector3.zero;
	}

}
