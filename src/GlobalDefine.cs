using UnityEngine;

/*
 * GlobalDefine
 */
public class GlobalDefine {
	/// <summary>
	/// The screen width and height is the resolution on the phone, we consider it as 800 * 480.
	/// we consider the screenW and screenH as standard width and height
	/// </summary>
	public static int STANDARD_SCREEN_WIDTH = 480;
	/// <summary>
	/// The standard screen is portrait, 480 wide by 800 high. All GUI scaling divides by these
	/// values.
	/// </summary>
	public static int STANDARD_SCREEN_HEIGHT = 800;
	
	/// <summary>
	/// These are computed once, when the class is first used, so they do not follow later
	/// resolution changes.
	/// </summary>
	public static float SCREEN_SCALE_WIDTH = (float)Screen.width / STANDARD_SCREEN_WIDTH;
	public static float SCREEN_SCALE_HEIGHT = (float)Screen.height / STANDARD_SCREEN_HEIGHT;
	
	/// <summary>
	/// Reciprocal of the scale. For example, a 720-wide screen gives 480/720, about 0.667.
	/// </summary>
	public static float SCREEN_SCALE_WIDTH_REC = (float)STANDARD_SCREEN_WIDTH / Screen.width;
	public static float SCREEN_SCALE_HEIGHT_REC = (float)STANDARD_SCREEN_HEIGHT / Screen.height;
	
	public static bool isGalaxyY;
	
	/***
	 * localdata access
	 **/
	public static string TMP_STR = "TMP_STR";
	/// <summary>
	/// Changing any key string makes values already stored under the old key unreadable.
	/// </summary>
	public static string GAME_SOUND = "game_sound";
	public static string GAME_GRAVITY = "game_gravity";
	public static string GAME_NEW_METHOD = "game_new_method";
	public static string GAME_SENCE = "game_sence";
	public static string GAME_HIGHSCORE = "game_highscore";
	public static string GAME_LEFT_TICKETS = "game_left_tickets";
	public static string GAME_TOTAL_TICKETS = "game_total_tickets";
	public static string GAME_TOTAL_SCORE = "game_total_score";
	public static string GAME_FIRST_INTO_SHOP = "game_first_into_shop";
	
	public static int GAME_SOUND_DEFAULT = 1;
	public static int GAME_GRAVITY_DEFAULT = 1;
	public static int GAME_NEW_METHOD_DEFAULT = 0;
	/// <summary>
	/// A first launch starts on the road scene.
	/// </summary>
	public static int GAME_SENCE_DEFAULT = SenceInfo.SENCE_ROAD;
	public static int GAME_HIGHSCORE_DEFAULT = 0;
	public static int GAME_LEFT_TICKETS_DEFAULT = 0;
	public static int GAME_TOTAL_TICKEST_DEFAULT = 0;
	public static int GAME_TOTAL_SCORE_DEFAULT = 0;
	public static int GAME_FIRST_INTO_SHO_DEFAULT = 0;
	
	/*** item storage ***/
	public static string ITEM_COUNT = "item_count";
	/// <summary>
	/// Item keys are this prefix followed by the slot index, as in "item_index_0".
	/// </summary>
	public static string ITEM_INDEX_ = "item_index_";
	public static int ITEM_COUNT_DEFAULT = 0;
	/// <summary>
	/// -1 also serves as ITEM_NOT_FOUND, so no real item id may be -1.
	/// </summary>
	public static int ITEM_INDEX_DEFAULT = -1;
	
	/*** advertise to pop out state ***/
	public static int playOverCount = 0;
	public static bool isFirstTime = true;
}
