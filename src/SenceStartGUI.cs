/*
 * Runs a Unity start menu scene. Awake builds the button rectangles once, scaled from a standard
 * screen size, and gets the current Android activity. A coroutine waits out the rest of a splash
 * period and then asks the activity to switch views. OnGUI is a small state machine: buttons slide
 * in from alternating sides, then the real buttons set a game mode and load a scene, and endGUI
 * moves to the idle wait state. Escape either hides a full-screen overlay on the activity or quits
 * the app, with a short cooldown between presses.
 */
using UnityEngine;
using System.Collections;

public class SenceStartGUI : MonoBehaviour {
	
	private const int GUI_STATE_BEGIN_SENCE = 0;
	private const int GUI_STATE_DISPLAY = 1;
	private const int GUI_STATE_END_SENCE = 2;
	private const int GUI_STATE_WAIT = 3;
	
	/// <summary>
	/// GUI_FRAME_NUMBER_REC is 1/GUI_FRAME_NUMBER, so GUI_Frame*REC reaches 1 at frame 10. Each
	/// step needs at least GUI_FRAME_DELTA_TIME seconds, so a full slide takes at least 0.3 s.
	/// </summary>
	private int GUI_FRAME_NUMBER = 10;
	private float GUI_FRAME_NUMBER_REC = 0.1f;
	private float GUI_FRAME_DELTA_TIME = 0.03f;
	public GUISkin startSkin;
	private int GUI_State;
	private float GUI_Frame_last_time;
	private int GUI_Frame;
	private bool featrueScreenPrepare;
	public GameObject loadingImage;
	
	Rect desPos;
	private bool isCanQuit = true;
	
	 /// <summary>
	 /// Holds the menu layout in static fields shared by every instance. It is filled by
	 /// getInstance.
	 /// </summary>
	 public class GUI_STATES{
		public static float screen_W;
		public static float screen_H;
		static bool scaled = false;
		static float STANDARD_SCREEN_W = GlobalDefine.STANDARD_SCREEN_WIDTH;
		static float STANDARD_SCREEN_H = GlobalDefine.STANDARD_SCREEN_HEIGHT;
		/* GUI_IMAGE_STATIC_VALUE */
		
		public static float startScene_BT_S_W = 227.0F;
		public static float startScene_BT_S_H = 75.0F;
		/// <summary>
		/// Centres the column of menu buttons on the standard width: left = (STANDARD_SCREEN_W -
		/// 227) / 2, in standard units.
		/// </summary>
		public static float startScene_BT_S_L = (STANDARD_SCREEN_W - startScene_BT_S_W)/2.0F;
		public static float startScene_BT_S_T = 220.0F;
		public static float startScene_BT_S_D = 10.0F;
		
		public static float startSence_GameCenter_BT_S_W = 74.0F;
		public static float startSence_GameCenter_BT_S_H = 74.0F;
		public static float startSence_GameCenter_BT_S_X = 390.0F;
		public static float startSence_GameCenter_BT_S_Y = 495.0F;
		
		public static float startSence_rate_BT_S_W = 74.0F;
		public static float startSence_rate_BT_S_H = 74.0F;
		public static float startSence_rate_BT_S_X = 390.0F;
		public static float startSence_rate_BT_S_Y = 580.0F;
		/* GUI_IMAGE_FORMAT */
		
		public static Rect BT_NewGame;
		public static Rect BT_Progressive;
		public static Rect BT_Collection;
		public static Rect BT_Setting;
		public static Rect BT_MoreGame;
		public static Rect BT_GameCenter;
		public static Rect BT_Rating;
		
		/*my param*/
		static float scaleW;
		static float scaleH;
		void Start () {
			
		}
		
		public static void getInstance(){
			// The scaled flag makes the layout run once per process. A later change in screen size
			// does not update the rectangles.
			if(!scaled){
				scaled = true;
				screen_W = Screen.width;
				screen_H = Screen.height;
				
				scaleW = screen_W/STANDARD_SCREEN_W;
				scaleH = screen_H/STANDARD_SCREEN_H;
				
				
				/* size_pos process */
				BT_NewGame.width = startScene_BT_S_W*scaleW;
				BT_NewGame.height = startScene_BT_S_H*scaleH;
				BT_NewGame.x = startScene_BT_S_L*scaleW ;
				// Each column button sits at y = top + index * (height + gap), in standard units,
				// then scaled. For example, index 2 gives 220 + 2 * 85 = 390.
				BT_NewGame.y = (startScene_BT_S_T + (startScene_BT_S_H+startScene_BT_S_D)*0.0F)* scaleH;
				BT_Progressive.width = startScene_BT_S_W*scaleW;
				BT_Progressive.height = startScene_BT_S_H*scaleH;
				BT_Progressive.x = startScene_BT_S_L*scaleW ;
				BT_Progressive.y = (startScene_BT_S_T + (startScene_BT_S_H+startScene_BT_S_D)*1.0F)* scaleH;
				BT_Collection.width = startScene_BT_S_W*scaleW;
				BT_Collection.height = startScene_BT_S_H*scaleH;
				BT_Collection.x = startScene_BT_S_L*scaleW ;
				BT_Collection.y = (startScene_BT_S_T + (startScene_BT_S_H+startScene_BT_S_D)*2.0F)* scaleH;
				BT_Setting.width = startScene_BT_S_W*scaleW;
				BT_Setting.height = startScene_BT_S_H*scaleH;
				BT_Setting.x = startScene_BT_S_L*scaleW ;
				BT_Setting.y = (startScene_BT_S_T + (startScene_BT_S_H+startScene_BT_S_D)*3.0F)* scaleH;
				BT_MoreGame.width = startScene_BT_S_W*scaleW;
				BT_MoreGame.height = startScene_BT_S_H*scaleH;
				BT_MoreGame.x = startScene_BT_S_L*scaleW ;
				BT_MoreGame.y = (startScene_BT_S_T + (startScene_BT_S_H+startScene_BT_S_D)*4.0F)* scaleH;
				
				
				
				// The rating and GameCenter buttons use fixed standard positions. Width and height
				// scale separately, so a screen with a different aspect ratio stretches them.
				BT_Rating.width = startSence_rate_BT_S_W*scaleW;
				BT_Rating.height = startSence_rate_BT_S_H*scaleH;
				BT_Rating.x = startSence_rate_BT_S_X*scaleW ;
				BT_Rating.y = startSence_rate_BT_S_Y* scaleH;
				
				BT_GameCenter.width = startSence_GameCenter_BT_S_W*scaleW;
				BT_GameCenter.height = startSence_GameCenter_BT_S_H*scaleH;
				BT_GameCenter.x = startSence_GameCenter_BT_S_X*scaleW ;
				BT_GameCenter.y = startSence_GameCenter_BT_S_Y* scaleH;
				
			}
		}
			
	};
	
	
	bool mIsUnityEditor = true ;
	/// <summary>
	/// The layout must exist before the first OnGUI reads the rectangles. The activity handle is
	/// used by every later native call.
	/// </summary>
	void Awake () {			
		SenceStartGUI.GUI_STATES.getInstance();
		jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
		mIsUnityEditor = false;
	}
	
	AndroidJavaClass jc ;
	AndroidJavaObject currentActivity ;
	// Use this for initialization
	void Start () {
		featrueScreenPrepare = false;
		StartCoroutine(beginGUI()); 
	}
	
	// Update is called once per frame
    void Update()
    {
        // GetKey stays true on every frame while the key is held. isCanQuit, reset 0.2 s later by
        // setQuitState through Invoke, stops each frame from acting again.
        if (Input.GetKey("escape"))
        {
			if(isCanQuit){
			  // A press first closes the small full-screen view if the activity reports it
			  // showing. Only a press while it is hidden quits.
			  if(!mIsUnityEditor && currentActivity.Call<bool>("internalIsFullScreenSmallShowing")){
                currentActivity.Call("internalHideFullScreenSmall");
            }else {// 退出游戏
                Application.Quit();
            }
			  isCanQuit = false;
			 Invoke("setQuitState", 0.2f);
			}
        }
    }
	
	void setQuitState(){
		 isCanQuit = true;
	}
	
	/// <summary>
	/// Saves the game state when the application quits.
	/// </summary>
	void OnApplicationQuit () {
		GameStateControler.saveState();
	}
    
	IEnumerator beginGUI(){
		GUI_State = GUI_STATE_BEGIN_SENCE;
		GUI_Frame_last_time = Time.time;
		GUI_Frame = 0;
		float tmpLeftTime;
		if(!mIsUnityEditor){
			currentActivity.Call("internalHideFeatureView");
			GlobalDefine.isGalaxyY = currentActivity.Call<bool>("internalCheckIsGalaxyY");
			// Seconds left of a 5000 ms splash, from the activity's millisecond figure. For
			// example, 3200 gives (5000 - 3200) / 1000 = 1.8 s. A value over 5000 gives a negative
			// result, which is clamped to 0 below.
			tmpLeftTime = (5000F-currentActivity.Call<float>("internalGetLeftTime"))/1000F;
		}else {
			tmpLeftTime = 1F;
		}
		yield return new WaitForSeconds(tmpLeftTime>0F?tmpLeftTime:0F); 
		if(!mIsUnityEditor){
			currentActivity.Call("internalHideFakeLoading");
			currentActivity.Call("internalShowFeatureView",2);
		}
		// OnGUI leaves the slide-in state only once this flag is set and the frame count has
		// passed GUI_FRAME_NUMBER.
		featrueScreenPrepare = true;
		/* 1U首次展示全屏小图*/
		if(GlobalDefine.isFirstTime){
			GlobalDefine.isFirstTime = false;
			if(!mIsUnityEditor){
			 currentActivity.Call("internalShowFullScreenSmall");
			}
		}
	}
	void displayGUI(){
		GUI_State = GUI_STATE_DISPLAY;
	}
	void endGUI(){
		// Moves to the wait state, where OnGUI draws nothing, so no menu button can fire again. It
		// also hides the feature view on the device.
		GUI_State = GUI_STATE_WAIT;
		GUI_Frame_last_time = Time.time;
		GUI_Frame = 0;
		if(!mIsUnityEditor){
		currentActivity.Call("internalHideFeatureView");
		}
	}
	void waitGUI(){
		GUI_State = GUI_STATE_WAIT;
	}
	
	/// <summary>
	/// The 0.5 s delay lets the loading animation play before the playing scene loads.
	/// </summary>
	public IEnumerator waitStartPlaying() {      
    	yield return new WaitForSeconds(0.5f);
		Application.LoadLevel(SenceLevel.SENCE_PALYING);
	}
	
    void OnGUI(){
		GUI.skin = this.startSkin;
		
		switch(GUI_State){
		case GUI_STATE_WAIT:
			//nothing todo
			break;
		case GUI_STATE_DISPLAY:
			if(GUI.Button(GUI_STATES.BT_NewGame,string.Empty,"new_game_button")){
				// Shows and animates the loading image while the load is delayed.
				loadingImage.active = true;
				loadingImage.animation.Play();
				// The playing scene reads the mode.
				GameMode.gameMode = GameMode.GAME_MODE_ADVANCE;
				StartCoroutine(this.waitStartPlaying());
				// Called after the coroutine starts, so the delayed scene load still runs while
				// the menu is no longer drawn.
				endGUI();
			}
			
			if(GUI.Button(GUI_STATES.BT_Progressive,string.Empty,"progressive_button")){
				loadingImage.active = true;
				loadingImage.animation.Play();
				GameMode.gameMode = GameMode.GAME_MODE_PROGRESSIVE;
				// A progressive run starts again from its first round.
				ProgressiveStater.initRound();
				StartCoroutine(this.waitStartPlaying());
				endGUI();
			}
			if(GUI.Button(GUI_STATES.BT_Collection,string.Empty,"collection_button")){
				// Collection and Setting load their scenes at once, with no loading image or
				// delay.
				endGUI();
				Application.LoadLevel(SenceLevel.SENCE_COLLECTION);
			}
			if(GUI.Button(GUI_STATES.BT_Setting,string.Empty,"setting_button")){
				endGUI();
				Application.LoadLevel(SenceLevel.SENCE_SETTING);
			}
			if(GUI.Button(GUI_STATES.BT_MoreGame,string.Empty,"moregame_button")){
				if(!mIsUnityEditor){
					currentActivity.Call("internalMoreGames");
				}
			}
			
			break;
		case GUI_STATE_BEGIN_SENCE:
			// OnGUI can run several times per frame. Stepping GUI_Frame at most every 0.03 s keeps
			// the slide speed tied to time, not to call count.
			if((Time.time - GUI_Frame_last_time)>GUI_FRAME_DELTA_TIME){
				GUI_Frame++;
				GUI_Frame_last_time = Time.time;
				
				if(GUI_Frame > GUI_FRAME_NUMBER && featrueScreenPrepare){
					displayGUI();
				}
			}
			
			desPos = GUI_STATES.BT_NewGame;
			// Buttons enter from the left: x = -width + (x + width) * frame / 10. For example,
			// with x = 100 and width = 200, frame 0 gives -200 (off screen), frame 5 gives -50 and
			// frame 10 gives 100.
			desPos.x = -GUI_STATES.BT_NewGame.width + (GUI_STATES.BT_NewGame.x+ GUI_STATES.BT_NewGame.width)*GUI_FRAME_NUMBER_REC*GUI_Frame;
			// These buttons are drawn only for show. Their return value is ignored, so a click
			// during the slide-in does nothing.
			GUI.Button(desPos,string.Empty,"new_game_button");
			
			desPos = GUI_STATES.BT_Progressive;
			// Buttons enter from the right: x = screen_W - (screen_W - x) * frame / 10, moving
			// from the right edge at frame 0 to the target x at frame 10.
			desPos.x = GUI_STATES.screen_W - (GUI_STATES.screen_W - (GUI_STATES.BT_Progressive.x))*GUI_FRAME_NUMBER_REC*GUI_Frame;
			GUI.Button(desPos,string.Empty,"collection_button");
			
			desPos = GUI_STATES.BT_Collection;
			desPos.x = -GUI_STATES.BT_Collection.width + (GUI_STATES.BT_Collection.x+ GUI_STATES.BT_Collection.width)*GUI_FRAME_NUMBER_REC*GUI_Frame;
			GUI.Button(desPos,string.Empty,"setting_button");
			
			desPos = GUI_STATES.BT_Setting;
			desPos.x =  GUI_STATES.screen_W - (GUI_STATES.screen_W - (GUI_STATES.BT_Setting.x))*GUI_FRAME_NUMBER_REC*GUI_Frame;
			GUI.Button(desPos,string.Empty,"collection_button");
			
			desPos = GUI_STATES.BT_MoreGame;
			desPos.x =  -GUI_STATES.BT_MoreGame.width + (GUI_STATES.BT_MoreGame.x+ GUI_STATES.BT_MoreGame.width)*GUI_FRAME_NUMBER_REC*GUI_Frame;
			GUI.Button(desPos,string.Empty,"setting_button");
			
			
			break;
		case GUI_STATE_END_SENCE:
			if((Time.time - GUI_Frame_last_time)>GUI_FRAME_DELTA_TIME){
				GUI_Frame++;
				GUI_Frame_last_time = Time.time;
				
				if(GUI_Frame > GUI_FRAME_NUMBER){
					
					waitGUI();
				}
			}
			desPos = GUI_STATES.BT_NewGame;
			// Slides out, the reverse of the entry. Left-side buttons move left by (x + width) *
			// frame / 10 and end at -width on frame 10. Right-side buttons move toward screen_W.
			desPos.x = GUI_STATES.BT_NewGame.x- (GUI_STATES.BT_NewGame.x+ GUI_STATES.BT_NewGame.width)*GUI_FRAME_NUMBER_REC*GUI_Frame;
			GUI.Button(desPos,string.Empty,"new_game_button");
			
			desPos = GUI_STATES.BT_Progressive;
			desPos.x =  GUI_STATES.BT_Progressive.x + (GUI_STATES.screen_W - GUI_STATES.BT_Progressive.x)*GUI_FRAME_NUMBER_REC*GUI_Frame;
			GUI.Button(desPos,string.Empty,"collection_button");
			
			desPos = GUI_STATES.BT_Collection;
			desPos.x = GUI_STATES.BT_Collection.x -  (GUI_STATES.BT_Collection.x+ GUI_STATES.BT_Collection.width)*GUI_FRAME_NUMBER_REC*GUI_Frame;
			GUI.Button(desPos,string.Empty,"setting_button");
			
			desPos = GUI_STATES.BT_Setting;
			desPos.x =  GUI_STATES.BT_Setting.x+ (GUI_STATES.screen_W -  GUI_STATES.BT_Setting.x)*GUI_FRAME_NUMBER_REC*GUI_Frame;
			GUI.Button(desPos,string.Empty,"collection_button");
			
			desPos = GUI_STATES.BT_MoreGame;
			desPos.x =  GUI_STATES.BT_MoreGame.x - (GUI_STATES.BT_MoreGame.x+ GUI_STATES.BT_MoreGame.width)*GUI_FRAME_NUMBER_REC*GUI_Frame;
			GUI.Button(desPos,string.Empty,"setting_button");
			
			break;
		}
		
		
	}
}
