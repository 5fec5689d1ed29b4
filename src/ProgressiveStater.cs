/*
 * Tracks a progressive run's round, point goal and ticket reward in static fields. initRound must
 * run first, because until then every field is 0.
 */
using UnityEngine;

public class ProgressiveStater {

	// Initial Setting
	private const int INIT_ROUND_GOAL = 300 ;
	private const int STEP_ROUND_GOAL = 100 ;
	private const int INIT_ROUND_TICKETS = 5 ;
	private const int STEP_ROUND_TICKETS = 5 ;
	
	// Current Round
	private static int currentRound ;
	private static int roundGoal ;
	private static int roundTickets ;
	
	// Gained Total
	private static int totalTickets ;

	public static void initRound () {
		currentRound = 0 ;
		roundGoal = INIT_ROUND_GOAL ;
		roundTickets = INIT_ROUND_TICKETS ;
		totalTickets = INIT_ROUND_TICKETS ;
	}
	
	/// <summary>
	/// Raises the goal by 100 and the reward by 5, then adds the new reward to the total. After one
	/// call the goal is 400, the reward 10 and the total 15.
	/// </summary>
	public static void nextRound () {
		currentRound ++ ;
		roundGoal += STEP_ROUND_GOAL ;
		roundTickets += STEP_ROUND_TICKETS ;
		
		totalTickets += roundTickets ;
	}
	
	public static int getRound () {
		return currentRound ;
	}
	
	/// <summary>
	/// All three getters ignore their round argument and return the current round's values.
	/// </summary>
	public static int getRoundGoal (int round) {
		return roundGoal ;
	}
	
	public static int getRoundTickets (int round) {
		return roundTickets ;
	}
	
	public static int getTotalTickets (int round) {
		return totalTickets ;
	}
}
