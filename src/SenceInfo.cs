/*
 * Scene ids with matching folder names under a common root, plus asset names shared by every
 * scene.
 */
using UnityEngine;

/*
 * SenceInfo
 */
public class SenceInfo{
	/**
	 * SenceInfo
	 **/
	public const int SENCE_NUMBER = 8;
	
	/// <summary>
	/// Ids run 0 to 7 without gaps, which the modulo stepping in GameStateControler needs; a new id
	/// means raising SENCE_NUMBER.
	/// </summary>
	public const int SENCE_DEFAULT = 0;
	public const int SENCE_WINTER = 1;
	public const int SENCE_ROAD = 2;
	public const int SENCE_CASTLE = 3;
	public const int SENCE_STAR = 4;
	public const int SENCE_STAGE = 5;
	public const int SENCE_BEACH = 6;
	public const int SENCE_UNDERSEA = 7;
	
	public const string SENCE_ROOT = "PlayTexture";
	public const string SENCE_DEFAULT_PATH = "Default";
	public const string SENCE_WINTER_PATH = "Winter";
	public const string SENCE_ROAD_PATH = "Road";
	public const string SENCE_CASTLE_PATH = "Castle";
	public const string SENCE_STAR_PATH = "Star";
	public const string SENCE_STAGE_PATH = "Stage";
	public const string SENCE_BEACH_PATH = "Beach";
	public const string SENCE_UNDERWAY_PATH = "Undersea";
	
	/// <summary>
	/// These are static fields, not constants, so they can be reassigned while running.
	/// </summary>
	public static string path_backgroundImage = "background";
	public static string path_railway = "railway_boundary";
	public static string path_scoreBoard = "scoreBoard";
	public static string path_board = "board";
	public static string path_ball = "ball";
}
