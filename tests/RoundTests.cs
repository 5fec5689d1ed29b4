/*
 * Tests of the playing level, each begun through Game.Play, which deletes all settings, stores the
 * ones given and taps a menu button. Throws are swipes whose length and duration set their
 * strength; the tests then wait out the ball and check the score, object and material names and
 * Engine.log lines. Engine.Wait counts real 1/60 s frames, so while Time.timeScale is lowered the
 * same wait gives less game time.
 */
using PreviewLabs;
using UnityEngine;
using Xunit;

public class RoundTests {
	static (string, int) Pref (string key, int value) {
		return (key, value);
	}

	[Fact]
	public void GameIniterLoadsSettingsCatalogueAndBackgroundAndFollowsSound () {
		// game_sound 0 turns off GameIniter's sound and game_sence 3 picks the Castle background.
		Game.Play (Game.NEW_GAME, Pref ("game_sound", 0), Pref ("game_sence", 3));
		Assert.Equal ("PlayTexture/Castle/background", Game.Get<GUITexture> ("Background").texture.name);
		Assert.False (Game.Get<AudioSource> ("GameIniter").enabled);
		Assert.Null (GameObject.Find ("LoadingImage"));
		Assert.Equal ("Toy-car", ObjectsInfo.obj_title[1]);
		Game.Play (Game.NEW_GAME, Pref ("game_sound", 1));
		Assert.True (Game.Get<AudioSource> ("GameIniter").enabled);
	}

	[Fact]
	public void ThemeAndEffectFollowTheStoredScene () {
		// game_sence 1 gives the Winter textures, shell colour, light slot and effect; game_sence
		// 7 below gives Undersea ones but no effect object.
		Game.Play (Game.NEW_GAME, Pref ("game_sence", 1), Pref ("game_new_method", 1));
		Assert.Equal ("PlayTexture/Winter/ball", Game.Get<Renderer> ("ball_0").material.mainTexture.name);
		Assert.Equal (new Color (200F/256, 230F/256, 250F/256, 1), Game.Get<Renderer> ("Shell").material.color);
		Assert.Equal (GameObject.Find ("LightSlot4").transform.position, GameObject.Find ("ThemeLight4").transform.position);
		Assert.NotNull (GameObject.Find ("WinterEffect"));
		Assert.Null (GameObject.Find ("StarEffect"));
		Game.Play (Game.NEW_GAME, Pref ("game_sence", 7));
		Assert.Equal ("PlayTexture/Undersea/board", Game.Get<Renderer> ("Board").material.mainTexture.name);
		Assert.Equal (GameObject.Find ("LightNull").transform.position, GameObject.Find ("ThemeLight4").transform.position);
		Assert.Null (GameObject.Find ("UnderseaEffect"));
	}

	[Fact]
	public void SwipesScoreByStrengthAndATinySwipeThrowsNothing () {
		Game.Play (Game.NEW_GAME);
		Assert.NotNull (GameObject.Find ("RoadLightLeft1_0") ?? GameObject.Find ("RoadLightLeft1_4") ?? GameObject.Find ("RoadLightLeft1_2"));
		// A 150 px swipe over 0.15 s is 9 frames, about 1000 px/s, and scores 20; it also clears
		// the road and box lights.
		Game.Throw (0.15f);
		Assert.Null (GameObject.Find ("RoadLightLeft1_0") ?? GameObject.Find ("BoxLight0") ?? GameObject.Find ("BoxLight8"));
		Assert.False (Game.Get<BoxLightControler> ("BoxLightControler").enabled);
		Assert.Equal (20, Game.Points.score);
		// 0.11 s rounds to 7 frames, a faster swipe that adds 40, making 60.
		Game.Throw (0.11f);
		Assert.Equal (60, Game.Points.score);
		// 0.05 s, 3 frames, adds nothing, though the ball is spent: six of nine are left.
		Game.Throw (0.05f);
		Assert.Equal (60, Game.Points.score);
		Assert.Equal ("number_6", Game.Shown ("ScoreDigit2"));
		Assert.Equal ("number_6", Game.Shown ("BallsLeft"));
		// A 10 px swipe throws no ball, and the fourth one stays in hold (-1).
		Engine.Swipe (240, 100, 240, 110, 0.1f);
		Engine.Wait (1.5f);
		Assert.Equal (6, Game.Points.balls);
		Assert.Equal (-1, Game.Balls.ballState[3]);
	}

	[Fact]
	public void RaycastFlickUsesWorldSpeedAndTheTrail () {
		// With game_new_method 1, a 450 px swipe over 0.3 s scores 30 and lights the trail; the
		// same swipe over 1 s adds 10.
		Game.Play (Game.NEW_GAME, Pref ("game_new_method", 1));
		Engine.Swipe (240, 50, 240, 500, 0.3f);
		Engine.Wait (1.5f);
		Assert.True (Game.Balls.ball[0].GetComponent<TrailRenderer> ().enabled);
		Assert.Equal (30, Game.Points.score);
		Engine.Swipe (240, 50, 240, 500, 1f);
		Engine.Wait (1.5f);
		Assert.Equal (40, Game.Points.score);
		// A swipe of about half a unit on the surface, under the 2 units that a flick needs.
		Engine.Swipe (240, 50, 240, 200, 0.1f);
		Engine.Wait (1.5f);
		Assert.Equal (-1, Game.Balls.ballState[2]);
	}

	[Fact]
	public void TiltPushesMovingBallsAndSwaysTheCamera () {
		Game.Play (Game.NEW_GAME);
		// Tilt is set after Play, because Game.Menu resets it to 0.
		Engine.Tilt (-0.7f);
		Game.Throw (0.11f);
		Assert.True (Game.Balls.ball[0].transform.position.x < -0.3f);
		Assert.True (GameObject.Find ("Main Camera").transform.position.x < -0.3f);
		// With game_gravity 0 the same tilt leaves the ball and camera at exactly x 0.
		Game.Play (Game.NEW_GAME, Pref ("game_gravity", 0));
		Engine.Tilt (-0.7f);
		Game.Throw (0.11f);
		Assert.Equal (0f, Game.Balls.ball[0].transform.position.x);
		Assert.Equal (0f, GameObject.Find ("Main Camera").transform.position.x);
	}

	[Fact]
	public void ScoringMultipliesByBonusAndPaysTheLitHole () {
		Game.Play (Game.NEW_GAME);
		PointControler points = Game.Points;
		// A plain 20 lights no hole (-1); the 100_R score adds 100 and lights a hole, moving
		// ShiningLight onto it.
		points.AddNewScore (PointState.POINT_20);
		Assert.Equal (20, points.score);
		Assert.Equal (-1, points.shiningHole);
		points.AddNewScore (PointState.POINT_100_R);
		Assert.Equal (120, points.score);
		Assert.Equal (GameObject.Find ("ShiningLight").transform.position, points.shiningPosition[points.shiningHole].position);
		// With hole 1 lit, a 40 adds 80 (120 to 200) and shows a bonus of 2, stars, the hole
		// sound, the camera animation and a saved high score.
		points.shiningHole = 1;
		points.AddNewScore (PointState.POINT_40);
		Assert.Equal (200, points.score);
		Assert.Equal ("number_2", Game.Shown ("Bonus"));
		Assert.True (points.starsEmiter.emit);
		Assert.Equal (1, Game.Logged ("AudioSource.Play ShiningHoleSound"));
		Assert.True (GameObject.Find ("Main Camera").animation.IsPlaying ("default"));
		Assert.Equal (200, PlayerPrefs.GetInt ("game_highscore", 0));
		Assert.Equal ("number_6", Game.Shown ("BallsLeft"));
		Engine.Wait (1.1f);
		Assert.False (points.starsEmiter.emit);
	}

	[Fact]
	public void LastBallSlowsTimeAndTheBoardEndsTheGame () {
		Game.Play (Game.NEW_GAME, Pref ("game_highscore", 900));
		// Eight throws leave the last ball, whose swipe alone, with no wait, slows time and moves
		// the camera near.
		for (int i = 0; i < 8; i++) {
			Game.Throw (0.11f);
		}
		Engine.Swipe (240, 100, 240, 250, 0.11f);
		Assert.Equal (TimeControler.SLOW_TIME_SCALE, Time.timeScale);
		Assert.True (GameObject.Find ("Main Camera").animation.IsPlaying ("Move_near_camera"));
		// A ball knocked back short of the pass box returns to hold, with the far camera.
		Engine.Wait (1f);
		// The last ball is set back short of the pass box while time is slowed.
		Game.Balls.ball[8].transform.position = new Vector3 (0f, 1.4f, 1f);
		Engine.Wait (0.1f);
		Assert.Equal (-1, Game.Balls.ballState[8]);
		Assert.True (GameObject.Find ("Main Camera").animation.IsPlaying ("Move_far_camera"));
		Engine.Wait (1f);
		Engine.Swipe (240, 100, 240, 250, 0.11f);
		// The second swipe of the last ball ends the game: the board plays once, time is back at
		// 1, ball control stops and a tap returns to the menu.
		Engine.Wait (4f);
		Assert.Equal (1, Game.Logged ("Animation.Play default on ScoreBoard"));
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (Game.Points.score.ToString (), Game.Get<GUIText> ("ScoreText").text);
		Assert.Equal ("900", Game.Get<GUIText> ("HighScoreText").text);
		Assert.Null (GameObject.Find ("SmallDisplay"));
		Assert.False (Game.Balls.enabled);
		Assert.True (Game.Get<RoadLightControler> ("RoadLightControler").enabled);
		Assert.Equal (Game.Points.score, GameStateControler.totalScore);
		Engine.Tap (240, 400);
		Assert.NotNull (GameObject.Find ("StartGUI"));
	}

	[Fact]
	public void ProgressiveBoardPaysAReachedGoalAndGoesOnToTheNextRound () {
		// Nine 50s make 450, past the first goal of 300, and pay 5 tickets.
		Game.Play (Game.PROGRESSIVE);
		for (int i = 0; i < 9; i++) {
			Game.Points.AddNewScore (PointState.POINT_50);
		}
		Assert.Equal ("300", Game.Get<GUIText> ("ProgressiveGoalText").text);
		Assert.Equal ("5", Game.Get<GUIText> ("ProgressiveTicketsText").text);
		Assert.Equal (5, GameStateControler.leftTickets);
		Assert.Equal (5, GameStateControler.totalTickets);
		Assert.Null (GameObject.Find ("ProgressiveSmallDisplay"));
		Engine.Tap (240, 400);
		Engine.Wait (0.1f);
		Assert.Equal ("goal_4", Game.Get<GUITexture> ("GoalDigit1").texture.name);
		// Nine 10s make 90, short of the goal of 400, so tickets stay 5 and the tap ends the run.
		for (int i = 0; i < 9; i++) {
			Game.Points.AddNewScore (PointState.POINT_10);
		}
		Assert.Equal ("400", Game.Get<GUIText> ("ProgressiveGoalText").text);
		Assert.Equal (5, GameStateControler.leftTickets);
		Engine.Tap (240, 400);
		Assert.NotNull (GameObject.Find ("StartGUI"));
	}

	[Fact]
	public void BackKeyOpensTheMenuAndPausesBallsUntilATouch () {
		Game.Play (Game.NEW_GAME);
		// One frame with the back key down opens the setting menu and stops ball control, so the
		// throw after it is ignored.
		Engine.Key (KeyCode.Escape);
		Assert.True (GameObject.Find ("SettingMenu").animation.isPlaying);
		Assert.False (Game.Balls.enabled);
		Game.Throw (0.11f);
		Assert.Equal (9, Game.Points.balls);
		Engine.Tap (240, 400);
		Assert.Null (GameObject.Find ("SettingMenu"));
		Game.Throw (0.11f);
		Assert.Equal (8, Game.Points.balls);
	}

	[Fact]
	public void BumpersMirrorSidewaysSpeedAndSoundsFollowTheSetting () {
		Game.Play (Game.NEW_GAME);
		// A 0.05 s swipe drifting from x 400 to 480 meets a bumper, comes back with negative x
		// speed and scores 100.
		Game.Throw (0.05f, 400, 480);
		Assert.Equal (100, Game.Points.score);
		Assert.True (Game.Balls.ball[0].rigidbody.velocity.x < 0);
		Assert.Equal (1, Game.Logged ("AudioSource.Play RollingSound"));
		Assert.Equal (2, Game.Logged ("AudioSource.Play BallInBoxSound"));
		Game.Play (Game.NEW_GAME, Pref ("game_sound", 0));
		Game.Throw (0.05f, 400, 480);
		Assert.DoesNotContain (Engine.log, l => l.StartsWith ("AudioSource.Play"));
	}

	[Fact]
	public void GuiScalesToTheScreen () {
		// Screen size is static, so finally restores the 480 x 800 that the other tests' tap
		// points assume.
		try {
			Screen.SetResolution (720, 1280, true);
			Engine.LoadLevel (SenceLevel.SENCE_PALYING);
			Assert.Equal (new Rect (0, 200, 720, 640), Game.Get<GUITexture> ("ScoreBoard").pixelInset);
			Assert.Equal (new Rect (0, 0, 720, 1280), Game.Get<GUITexture> ("SettingMenu").pixelInset);
			Assert.Equal (new Rect (0, 0, 180, 64), Game.Get<GUITexture> ("SmallDisplay").pixelInset);
			Assert.Equal (new Rect (-30, -48, 60, 96), Game.Get<GUITexture> ("GoalDigit0").pixelInset);
			Assert.Equal ("text_high", Game.Get<GUIText> ("HighScoreText").font.name);
			Screen.SetResolution (240, 400, true);
			Engine.LoadLevel (SenceLevel.SENCE_PALYING);
			Assert.Equal (new Rect (10, 10, 120, 40), Game.Get<GUITexture> ("SmallDisplay").pixelInset);
			Assert.Equal ("text_small", Game.Get<GUIText> ("SmallText").font.name);
			Assert.Null (Game.Get<GUIText> ("HighScoreText").font);
		} finally {
			Screen.SetResolution (480, 800, true);
		}
	}

	[Fact]
	public void AppPauseHidesTheHostFeatureView () {
		Game.Play (Game.NEW_GAME);
		// The log is cleared after Play so that only the pause's host call is counted.
		Engine.log.Clear ();
		Engine.Pause ();
		Assert.Equal (1, Game.Logged ("host: internalHideFeatureView"));
	}
}
