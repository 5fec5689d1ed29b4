using UnityEngine;

/// <summary>
/// The board at the end of a progressive round: shows the score and the round's goal. A reached
/// goal pays the round's tickets and moves to the next round, which a touch then starts; otherwise
/// a touch goes back to the start menu.
/// </summary>
public class ProgressiveBoardControler : MonoBehaviour {
	public GUIText scoreText;
	public GUIText goalText;
	public GUIText ticketsText;
	
	private bool goalReached = false ;
	
	public void showScore (int score) {
		int round = ProgressiveStater.getRound () ;
		int goal = ProgressiveStater.getRoundGoal (round) ;
		scoreText.text = score.ToString () ;
		goalText.text = goal.ToString () ;
		goalReached = score >= goal ;
		if (goalReached) {
			GameStateControler.setLeftTickets (GameStateControler.leftTickets + ProgressiveStater.getRoundTickets (round),
				GameStateControler.TICKET_STATE_ADD) ;
			ticketsText.text = ProgressiveStater.getTotalTickets (round).ToString () ;
			ProgressiveStater.nextRound () ;
		}
	}
	
	public void moveIn () {
		animation.Play () ;
	}
	
	void Update () {
		if (GUIControler.state == GUIControler.GUI_STATE_DISPLAY_PROGRESSIVE_SCORE_BOARD
			&& Input.touchCount > 0 && Input.touches[0].phase == TouchPhase.Began) {
			Application.LoadLevel (goalReached ? SenceLevel.SENCE_PALYING : SenceLevel.SENCE_START) ;
		}
	}
}
