/*
 * Pans the camera sideways by device tilt while gravity mode is on and no camera animation is
 * playing or pending. Tilt and the camera's current x each fall into one of five bands. The camera
 * then moves 0.01 per frame for each band of difference, stays inside ±CAMERA_BOUDN and keeps
 * looking at forcePoint. BallControler sets cameraMoved around its near and far animations, which
 * pauses this panning.
 */
using UnityEngine;

public class CameraBehaviour : MonoBehaviour
{
	public GameObject ball;
	public Transform forcePoint;
	public Transform cameraOrgTransform;
	private Vector3 cameraPosition;
	
	public float CAMERA_BOUDN = 0.6f;
	public float LEFT_LIMITE_1 = 0.3f;
	public float LEFT_LIMITE_2 = 0.6f;
	public float LEFT_POSITION_1 = -0.4f;
	public float LEFT_POSITION_2 = -0.2f;

	public float step = 0.005f;

	public float CAMERA_BOUND_LEFT;
	public float CAMERA_BOUND_RIGHT;
	public float RIGHT_LIMITE_1;
	public float RIGHT_LIMITE_2;
	public float RIGHT_POSITION_1;
	public float RIGHT_POSITION_2;

	/// <summary>
	/// Set false once gravity mode is off; on that frame cameraPosition is reset to the original
	/// transform.
	/// </summary>
	private bool gravitied = true;
	public static bool cameraMoved = false;
	
	// Use this for initialization
	void Start()
	{
		gravitied = true;
		cameraMoved = false;
		animation.Stop();
		cameraPosition = cameraOrgTransform.position;
		CAMERA_BOUND_LEFT = -CAMERA_BOUDN;
		CAMERA_BOUND_RIGHT = CAMERA_BOUDN;
		// The right-side values mirror the left ones, so only the left-side fields act as input.
		RIGHT_LIMITE_1 = -LEFT_LIMITE_1;
		RIGHT_LIMITE_2 = -LEFT_LIMITE_2;
		RIGHT_POSITION_1 = -LEFT_POSITION_1;
		RIGHT_POSITION_2 = -LEFT_POSITION_2;
	}
	
	// Update is called once per frame
	void Update()
	{
		if (GameStateControler.gravity == false) {
			if (gravitied == true) {
				gravitied = false;
				cameraPosition = cameraOrgTransform.position;
			}
		} else if (animation.isPlaying == false && cameraMoved == false) {
			CAMERA_BOUND_LEFT = -CAMERA_BOUDN;
			CAMERA_BOUND_RIGHT = CAMERA_BOUDN;
			RIGHT_LIMITE_1 = -LEFT_LIMITE_1;
			RIGHT_LIMITE_2 = -LEFT_LIMITE_2;

			float inputGravity = -Input.acceleration.x;
			float nowCameraP = cameraPosition.x;
			int level_input;
			if (inputGravity > LEFT_LIMITE_2) {
				level_input = 1;
			} else if (inputGravity > LEFT_LIMITE_1) {
				level_input = 2;
			} else if (inputGravity > RIGHT_LIMITE_1) {
				level_input = 3;
			} else if (inputGravity > RIGHT_LIMITE_2) {
				level_input = 4;
			} else {
				level_input = 5;
			}
			int level_camera;
			if (nowCameraP < LEFT_POSITION_1) {
				level_camera = 1;
			} else if (nowCameraP < LEFT_POSITION_2) {
				level_camera = 2;
			} else if (nowCameraP < RIGHT_POSITION_2) {
				level_camera = 3;
			} else if (nowCameraP < RIGHT_POSITION_1) {
				level_camera = 4;
			} else {
				level_camera = 5;
			}
			
			// For example, a strong left tilt (level 1) with the camera centred (level 3) gives a
			// step of -0.02 per frame.
			step = (level_input - level_camera) * 0.01f;
			if (level_input == 3 && level_camera == 3) {
				// With tilt and camera both centred, the camera drifts back toward its original x
				// by 0.01 per frame.
				if (Mathf.Abs(cameraPosition.x - cameraOrgTransform.position.x) > 0.001f) {
					step = cameraOrgTransform.position.x > cameraPosition.x ? 0.01f : -0.01f;
				}
			}

			// A step that would reach either bound is skipped for that frame.
			if (cameraPosition.x + step > CAMERA_BOUND_LEFT && cameraPosition.x + step < CAMERA_BOUND_RIGHT) {
				cameraPosition.x += step;
			}

			transform.position = new Vector3(cameraPosition.x, transform.position.y, transform.position.z);
			transform.LookAt(forcePoint);
		}
	}

	public void SetTimeNormal()
	{
		TimeControler.normalTime();
	}
}
