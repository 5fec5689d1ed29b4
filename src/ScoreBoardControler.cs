using UnityEngine;

/// <summary>
/// The score board of a normal game: shows the score and the high score; a touch on the shown
/// board goes back to the start menu.
/// </summary>
public class ScoreBoardControler : MonoBehaviour {
	public GUIText scoreText;
	public GUIText highScoreText;
	
	public void showScore (int score) {
		scoreText.text = score.ToString ();
		highScoreText.text = GameStateControler.highScore.ToString ();
	}
	
	public void moveIn () {
		animation.Play ();
	}
	
	void Update () {
		if (GUIControler.state == GUIControler.GUI_STATE_DISPLAY_SCORE_BOARD
			&& Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began) {
			Application.LoadLevel (SenceLevel.SENCE_START);
		}
	}
}
