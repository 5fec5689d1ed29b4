/*
 * Keeps a static GUI state and shows or hides the setting menu and the score boards. Opening any
 * panel disables the BallControler so touches no longer throw balls, and wait() hides all panels
 * and re-enables it. Only the wait state reacts to input: Escape opens the setting menu.
 * slowTimeDisplay is static, so BallControler can set the slow-time state without a reference to
 * this object.
 */
using UnityEngine;

public class GUIControler : MonoBehaviour
{
	public const int GUI_STATE_WAIT = 0;
	public const int GUI_STATE_DISPLAY_SETTING = 1;
	public const int GUI_STATE_DISPLAY_SCORE_BOARD = 2;
	public const int GUI_STATE_DISPLAY_PROGRESSIVE_SCORE_BOARD = 3;
	public const int GUI_STATE_SLOW_TIME = 4;

	/// <summary>
	/// Static, so a single value is shared by every instance and by BallControler's calls.
	/// </summary>
	public static int state = GUI_STATE_WAIT;

	public GameObject settingMenu;
	public GameObject scoreBoard;
	public GameObject progressvieScoreBoard;
	public GameObject ballControler;
	public GameObject smallDisplay;
	public GameObject progressiveSmallDisplay;

	// Use this for initialization
	void Start()
	{
		wait();
	}
	
	// Update is called once per frame
	void Update()
	{
		switch (state) {
		case GUI_STATE_WAIT:
			if (Input.GetKeyDown(KeyCode.Escape)) {
				displaySettingMenu();
			}
			break;
		case GUI_STATE_DISPLAY_SETTING:
			break;
		case GUI_STATE_DISPLAY_SCORE_BOARD:
			break;
		case GUI_STATE_DISPLAY_PROGRESSIVE_SCORE_BOARD:
			break;
		case GUI_STATE_SLOW_TIME:
			break;
		}
	}

	public static void slowTimeDisplay()
	{
		state = GUI_STATE_SLOW_TIME;
	}

	public void wait()
	{
		state = GUI_STATE_WAIT;
		// Null checks let the panels be left unassigned; ballControler, however, must be assigned.
		if (settingMenu != null) {
			settingMenu.SetActiveRecursively(false);
		}
		if (scoreBoard != null) {
			scoreBoard.SetActiveRecursively(false);
		}
		if (progressvieScoreBoard != null) {
			progressvieScoreBoard.SetActiveRecursively(false);
		}
		if (ballControler.GetComponent<BallControler>().enabled == false) {
			ballControler.GetComponent<BallControler>().enabled = true;
		}
	}
	
	public void displaySettingMenu()
	{
		state = GUI_STATE_DISPLAY_SETTING;
		settingMenu.SetActiveRecursively(true);
		settingMenu.GetComponent<SettingMenuControler>().moveIn();
		if (ballControler.GetComponent<BallControler>().enabled == true) {
			ballControler.GetComponent<BallControler>().enabled = false;
		}
	}

	public void displayScoreBoard(int score)
	{
		// When the setting menu has an AudioSource, wait() runs first and hides every panel before
		// the score board is shown.
		if (settingMenu.audio != null) {
			wait();
		}
		state = GUI_STATE_DISPLAY_SCORE_BOARD;
		scoreBoard.SetActiveRecursively(true);
		scoreBoard.GetComponent<ScoreBoardControler>().showScore(score);
		scoreBoard.GetComponent<ScoreBoardControler>().moveIn();
		if (ballControler.GetComponent<BallControler>().enabled == true) {
			ballControler.GetComponent<BallControler>().enabled = false;
		}
		// On screens wider than 300 pixels, the small in-game display is hidden while the board
		// shows.
		if (Screen.width > 300) {
			smallDisplay.SetActiveRecursively(false);
		}
	}
	
	public void displayProgressiveScoreBoard(int score)
	{
		// Same pattern as displayScoreBoard, using the progressive board and its own small
		// display.
		if (settingMenu.audio != null) {
			wait();
		}
		state = GUI_STATE_DISPLAY_PROGRESSIVE_SCORE_BOARD;
		progressvieScoreBoard.SetActiveRecursively(true);
		progressvieScoreBoard.GetComponent<ProgressiveBoardControler>().showScore(score);
		progressvieScoreBoard.GetComponent<ProgressiveBoardControler>().moveIn();
		if (ballControler.GetComponent<BallControler>().enabled == true) {
			ballControler.GetComponent<BallControler>().enabled = false;
		}
		if (Screen.width > 300) {
			progressiveSmallDisplay.SetActiveRecursively(false);
		}
	}
}
