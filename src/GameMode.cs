/*
 * Mode id constants plus one static field holding the current mode.
 */
using UnityEngine;

public class GameMode{
	public const int GAME_MODE_CLASSICAL = 0;
	public const int GAME_MODE_ADVANCE = 1;
	public const int GAME_MODE_PROGRESSIVE = 2;
	
	public static int gameMode;
}
