/*
 * Builds the start level and the playing level in code and wires each script's public fields to
 * the objects it needs. Register hands BuildStart and BuildPlaying to Engine under the two
 * SenceLevel values, so it must run before Engine loads either level, as Program does. The small
 * helpers each make one object with a position and the component a caller needs, then return it so
 * calls can be chained. BuildPlaying works in order: settings loader, theme materials and lights,
 * effects, camera, lamps, the ball and its controller, menus, scorer, and last the holes and sound
 * triggers.
 */
using UnityEngine;

/// <summary>
/// Builds the two levels that the scripts expect, with the objects and links that the scenes
/// would hold. Level 1's layout: the ball starts at the zero point, crosses the pass box in flight
/// and lands in the box of holes beyond it, in rows from the 10 hole (near) to the 50 hole (far),
/// with the 100 holes in the far corners and the 0 hole between them.
/// </summary>
public static class Levels {
	/// <summary>
	/// Theme folder names in index order. BuildPlaying fills slot i of GameIniter.TT_background
	/// from PlayTexture/THEMES[i]/background, so this order fixes which index means which theme.
	/// </summary>
	static readonly string[] THEMES = { "Default", "Winter", "Road", "Castle", "Star", "Stage", "Beach", "Undersea" };

	public static void Register () {
		Engine.RegisterLevel (SenceLevel.SENCE_START, BuildStart);
		Engine.RegisterLevel (SenceLevel.SENCE_PALYING, BuildPlaying);
	}

	static GameObject Make (string name, float x, float y, float z) {
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, z);
		return go;
	}

	/// <summary>
	/// Returns the child rather than the parent, so a new object can be attached and used in one
	/// expression, as Text does.
	/// </summary>
	static GameObject Child (GameObject parent, GameObject child) {
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>
	/// Only the name is set; the texture stays null and the colour keeps its default.
	/// </summary>
	static Material Mat (string name) {
		return new Material { name = name };
	}

	/// <summary>
	/// The material may be null, as it is for the score digits and the balls-left and bonus
	/// objects.
	/// </summary>
	static GameObject Shown (string name, Material material, float x, float y, float z) {
		GameObject go = Make (name, x, y, z);
		go.AddComponent<Renderer> ().material = material;
		return go;
	}

	/// <summary>
	/// The object sits at viewport point (0.5, 0.5), the screen centre, and pixelInset gives the
	/// drawn rectangle in pixels. For example, (0, 0, Screen.width, Screen.height) makes a
	/// full-screen background, so the screen size must be set before a level is built.
	/// </summary>
	static GameObject Gui (string name, Rect inset) {
		GameObject go = Make (name, 0.5f, 0.5f, 0f);
		GUITexture t = go.AddComponent<GUITexture> ();
		t.texture = new Texture { name = name };
		t.pixelInset = inset;
		return go;
	}

	static GUIText Text (GameObject parent, string name) {
		return Child (parent, Make (name, 0.5f, 0.5f, 0f)).AddComponent<GUIText> ();
	}

	/// <summary>
	/// Width, height and depth are full extents, so the box reaches half of each on either side of
	/// (x, y, z). With isTrigger set it reports overlaps instead of stopping bodies.
	/// </summary>
	static GameObject Trigger (string name, float x, float y, float z, float width, float height, float depth) {
		GameObject go = Make (name, x, y, z);
		BoxCollider box = go.AddComponent<BoxCollider> ();
		box.size = new Vector3 (width, height, depth);
		box.isTrigger = true;
		return go;
	}

	/// <summary>
	/// The new () constraint is needed because AddComponent requires it. The scoring trigger is 0.8
	/// m high around HOLE_Y, so it spans y 0.7 to 1.5.
	/// </summary>
	static GameObject Hole<T> (string name, float x, float z, float width, float depth) where T : MonoBehaviour, new () {
		GameObject go = Trigger (name, x, HOLE_Y, z, width, 0.8f, depth);
		go.AddComponent<T> ();
		// The cup: a ball that falls into the hole rests there.
		Make (name + "Cup", x, HOLE_Y, z).AddComponent<BoxCollider> ().size = new Vector3 (width, 0.8f, depth);
		return go;
	}

	static void BuildStart () {
		Gui ("StartBackground", new Rect (0, 0, Screen.width, Screen.height));
		GameObject loading = Gui ("LoadingImage", new Rect (0, 0, Screen.width, Screen.height));
		loading.AddComponent<Animation> ();
		// The loading image starts inactive, and SenceStartGUI holds the only reference to it.
		loading.active = false;
		SenceStartGUI start = Make ("StartGUI", 0, 0, 0).AddComponent<SenceStartGUI> ();
		start.startSkin = new GUISkin { name = "StartSkin" };
		start.loadingImage = loading;
	}

	// Level 1's layout, in metres.
	const float ZERO_Y = 2.0f;
	/// <summary>
	/// The pass box lies 1.5 m ahead of the zero point, and the ramp is centred halfway, at z 0.75.
	/// </summary>
	const float PASS_Z = 1.5f;
	const float HOLE_Y = 1.1f;
	/// <summary>
	/// Z boundaries of the hole rows, near to far. Each hole is centred between two neighbouring
	/// values and is as deep as their gap. For example, the 10 hole spans 1.5 to 3.3, so its centre
	/// is z 2.4 and its depth is 1.8. The far row, for the 100 and 0 holes, spans 6.1 to 9.0.
	/// </summary>
	static readonly float[] ROWS = { 1.5f, 3.3f, 4.1f, 4.8f, 5.4f, 6.1f, 9.0f };
	const float BOX_HALF_WIDTH = 1.0f;
	/// <summary>
	/// Inner edge of the 100 holes. With a half width of 1.0, each 100 hole is 0.6 m wide, from
	/// ±0.4 to ±1.0. The 0 hole fills −0.4 to 0.4, so the far row covers the box's full 2 m width.
	/// </summary>
	const float CORNER_X = 0.4f;

	static void BuildPlaying () {
		// GameIniter first: the others read the stored settings that its Awake loads.
		GameIniter initer = Make ("GameIniter", 0, 0, 0).AddComponent<GameIniter> ();
		initer.gameObject.AddComponent<AudioSource> ();
		initer.background = Gui ("Background", new Rect (0, 0, Screen.width, Screen.height));
		initer.loadingImage = Gui ("LoadingImage", new Rect (0, 0, Screen.width, Screen.height));
		// TT_background needs at least THEMES.Length slots, which is eight.
		for (int i = 0; i < THEMES.Length; i++) {
			initer.TT_background[i] = Resources.Load ("PlayTexture/" + THEMES[i] + "/background") as Texture;
		}

		// The table, its materials and the theme's lights.
		TextureControler theme = Make ("TextureControler", 0, 0, 0).AddComponent<TextureControler> ();
		theme.backgroundImage = Mat ("backgroundImage");
		theme.scoreBoard = Mat ("scoreBoard");
		theme.board = Mat ("board");
		theme.railway_boundary = Mat ("railway_boundary");
		theme.ball = Mat ("ball");
		theme.ballTrail = Mat ("ballTrail");
		theme.shell = Mat ("shell");
		theme.shellInside = Mat ("shellInside");
		theme.sideNet = Mat ("sideNet");
		theme.frontNet = Mat ("frontNet");
		theme.shiningLight = Mat ("shiningLight");
		theme.starLight = Mat ("starLight");
		Shown ("BackgroundImage", theme.backgroundImage, 0, 3, 10);
		Shown ("ScoreBoard3D", theme.scoreBoard, 0, 3, 9);
		Shown ("Board", theme.board, 0, 1, 9);
		GameObject railway = Shown ("Railway", theme.railway_boundary, 0, ZERO_Y, PASS_Z / 2);
		railway.transform.rotation = Quaternion.Euler (10f, 0f, 0f);
		Shown ("Shell", theme.shell, 0, 1, 5);
		Shown ("ShellInside", theme.shellInside, 0, 1, 5);
		Shown ("SideNet", theme.sideNet, BOX_HALF_WIDTH, 1.5f, 5);
		Shown ("FrontNet", theme.frontNet, 0, 1.5f, 9);
		Material lightMaterial = Mat ("themeLight");
		// A point 10 m below the table, away from every light slot.
		theme.lightNullPosition = Make ("LightNull", 0, -10, 0).transform;
		// The lights, lightsPosition and TextureControler.LIGHT_NUMBER arrays share one index. The
		// term i % 3 − 1 gives x −1, 0 or 1 times the half width, and the integer i / 3 moves each
		// group of three 3 m further. For example, slot 4 sits at (0, 3, 5). The lights themselves
		// start at the origin.
		for (int i = 0; i < TextureControler.LIGHT_NUMBER; i++) {
			theme.lights[i] = Shown ("ThemeLight" + i, lightMaterial, 0, 0, 0);
			theme.lightsPosition[i] = Make ("LightSlot" + i, (i % 3 - 1) * BOX_HALF_WIDTH, 3f, 2f + 3f * (i / 3)).transform;
		}

		// All six effects are at one point 4 m above the middle of the box. The Default and Road
		// themes have no effect.
		SceneEffectControler effects = Make ("SceneEffectControler", 0, 0, 0).AddComponent<SceneEffectControler> ();
		effects.winterEffect = Shown ("WinterEffect", Mat ("snow"), 0, 4, 5);
		effects.starEffect = Shown ("StarEffect", Mat ("stars"), 0, 4, 5);
		effects.castleEffect = Shown ("CastleEffect", Mat ("fireworks"), 0, 4, 5);
		effects.stageEffect = Shown ("StageEffect", Mat ("spotlights"), 0, 4, 5);
		effects.underseaEffect = Shown ("UnderseaEffect", Mat ("bubbles"), 0, 4, 5);
		effects.beachEffect = Shown ("BeachEffect", Mat ("waves"), 0, 4, 5);

		// The camera looks down the ramp at the box.
		GameObject forcePoint = Make ("ForcePoint", 0, 1.5f, 3);
		GameObject cameraObject = Make ("Main Camera", 0, 3.2f, -2.2f);
		// The offset to ForcePoint is (0, −1.7, 5.2), about 5.47 m long. This turns the camera
		// about 18 degrees downward with no yaw.
		cameraObject.transform.LookAt (forcePoint.transform);
		cameraObject.AddComponent<Camera> ();
		cameraObject.AddComponent<Animation> ();
		CameraBehaviour cameraBehaviour = cameraObject.AddComponent<CameraBehaviour> ();
		cameraBehaviour.forcePoint = forcePoint.transform;
		// A separate object at the camera's start point, so it keeps that point when the camera
		// object moves.
		cameraBehaviour.cameraOrgTransform = Make ("CameraOrigin", 0, 3.2f, -2.2f).transform;

		// The lights along the ramp and around the box.
		RoadLightControler roadLights = Make ("RoadLightControler", 0, 0, 0).AddComponent<RoadLightControler> ();
		Material lamp = Mat ("lamp");
		// Four rows of lamps along the ramp, at x ±0.7 and ±0.8, placed 0.3 m apart from z 0. Each
		// array needs RoadLightControler.lightNumber slots.
		for (int i = 0; i < RoadLightControler.lightNumber; i++) {
			roadLights.lightsLeft1[i] = Shown ("RoadLightLeft1_" + i, lamp, -0.7f, ZERO_Y, i * 0.3f);
			roadLights.lightsLeft2[i] = Shown ("RoadLightLeft2_" + i, lamp, -0.8f, ZERO_Y, i * 0.3f);
			roadLights.lightsRight1[i] = Shown ("RoadLightRight1_" + i, lamp, 0.7f, ZERO_Y, i * 0.3f);
			roadLights.lightsRight2[i] = Shown ("RoadLightRight2_" + i, lamp, 0.8f, ZERO_Y, i * 0.3f);
		}
		BoxLightControler boxLights = Make ("BoxLightControler", 0, 0, 0).AddComponent<BoxLightControler> ();
		for (int i = 0; i < BoxLightControler.lightNumber; i++) {
			// One row behind the box at z 9, 0.3 m apart, starting at x −1.2.
			boxLights.lights[i] = Shown ("BoxLight" + i, lamp, -1.2f + 0.3f * i, 2.5f, 9);
		}

		// The ball prefab, kept out of the level, and the points that the balls start from.
		GameObject ball = Make ("Ball", 0, 0, 0);
		ball.AddComponent<Rigidbody> ();
		// A 9 cm cube collider. The trail starts disabled.
		ball.AddComponent<BoxCollider> ().size = new Vector3 (0.09f, 0.09f, 0.09f);
		ball.AddComponent<Renderer> ().material = theme.ball;
		TrailRenderer trail = ball.AddComponent<TrailRenderer> ();
		trail.material = theme.ballTrail;
		trail.enabled = false;
		Engine.Prefab (ball);
		BallControler balls = Make ("BallControler", 0, 0, 0).AddComponent<BallControler> ();
		balls.mCamera = cameraObject;
		balls.orgBall = ball;
		balls.MT_ball = theme.ball;
		balls.roadlightControler = roadLights.gameObject;
		balls.boxlightControler = boxLights.gameObject;
		balls.zeroPoint = Make ("ZeroPoint", 0, ZERO_Y, 0).transform;
		balls.passBox = Make ("PassBox", 0, ZERO_Y, PASS_Z).transform;
		balls.railWay = railway.transform;
		// Balls start 0.5 m to the left or right of the zero point, on the same plane.
		balls.ballInitPosLeft = Make ("BallInitPosLeft", -0.5f, ZERO_Y, 0).transform;
		balls.ballInitPosRight = Make ("BallInitPosRight", 0.5f, ZERO_Y, 0).transform;
		GameObject goal = Make ("ProgressiveGoal", 0.5f, 0.8f, 0);
		goal.AddComponent<Animation> ();
		balls.progressiveGoalContainer = goal;
		// progressiveGoalNumbers is indexed by digit value, 0 to 9. The blank texture is kept in
		// its own field.
		for (int i = 0; i < 10; i++) {
			balls.progressiveGoalNumbers[i] = new Texture { name = "goal_" + i };
		}
		balls.progressiveGoalNumber_N = new Texture { name = "goal_blank" };
		for (int i = 0; i < 4; i++) {
			GameObject digit = Child (goal, Gui ("GoalDigit" + i, new Rect (0, 0, 40, 60)));
			// The four digits are 0.06 apart in viewport x, from 0.4 to 0.58, at height 0.8. This
			// overrides the centre position that Gui set.
			digit.transform.position = new Vector3 (0.4f + 0.06f * i, 0.8f, 0);
			digit.AddComponent<GUI_Scaler> ();
			balls.progressiveGoalNumber[i] = digit;
		}
		GameObject swipe = Make ("SwipeSurface", 0, ZERO_Y, 0);
		swipe.layer = 13;
		BoxCollider surface = swipe.AddComponent<BoxCollider> ();
		// A flat trigger 3 m wide and 4 m deep, centred on the zero point.
		surface.size = new Vector3 (3f, 0.02f, 4f);
		surface.isTrigger = true;

		// The menus and boards.
		GUIControler gui = Make ("GUIControler", 0, 0, 0).AddComponent<GUIControler> ();
		gui.ballControler = balls.gameObject;
		gui.settingMenu = Gui ("SettingMenu", new Rect (0, 0, 480, 800));
		gui.settingMenu.AddComponent<GUI_SettingMenu_Scale> ();
		gui.settingMenu.AddComponent<Animation> ();
		gui.settingMenu.AddComponent<AudioSource> ();
		// The settings menu gets the GUIControler object back, so a touch on it can resume play.
		gui.settingMenu.AddComponent<SettingMenuControler> ().GUI_Controler = gui.gameObject;
		gui.scoreBoard = Gui ("ScoreBoard", new Rect (0, 200, 480, 400));
		gui.scoreBoard.AddComponent<GUI_Scale> ();
		gui.scoreBoard.AddComponent<Animation> ();
		ScoreBoardControler board = gui.scoreBoard.AddComponent<ScoreBoardControler> ();
		board.scoreText = Text (gui.scoreBoard, "ScoreText");
		board.highScoreText = Text (gui.scoreBoard, "HighScoreText");
		board.highScoreText.gameObject.AddComponent<High_Score_text> ().text_high = new Font { name = "text_high" };
		gui.progressvieScoreBoard = Gui ("ProgressiveScoreBoard", new Rect (0, 200, 480, 400));
		gui.progressvieScoreBoard.AddComponent<GUI_Scale> ();
		gui.progressvieScoreBoard.AddComponent<Animation> ();
		ProgressiveBoardControler progressiveBoard = gui.progressvieScoreBoard.AddComponent<ProgressiveBoardControler> ();
		progressiveBoard.scoreText = Text (gui.progressvieScoreBoard, "ProgressiveScoreText");
		progressiveBoard.goalText = Text (gui.progressvieScoreBoard, "ProgressiveGoalText");
		progressiveBoard.ticketsText = Text (gui.progressvieScoreBoard, "ProgressiveTicketsText");
		gui.smallDisplay = Gui ("SmallDisplay", new Rect (10, 10, 120, 40));
		gui.smallDisplay.AddComponent<GUI_Scale_Small> ();
		Text (gui.smallDisplay, "SmallText").gameObject.AddComponent<Small_text> ().text_small = new Font { name = "text_small" };
		gui.progressiveSmallDisplay = Gui ("ProgressiveSmallDisplay", new Rect (10, 10, 120, 40));
		gui.progressiveSmallDisplay.AddComponent<GUI_Scale_Small> ();
		Text (gui.progressiveSmallDisplay, "ProgressiveSmallText").gameObject.AddComponent<Small_text> ().text_small = new Font { name = "text_small" };

		// The scorer, its digits and the lit-hole effects.
		PointControler points = Make ("Points", 0, 0, 0).AddComponent<PointControler> ();
		points.mCamera = cameraObject;
		points.ballControler = balls.gameObject;
		points.GUI_Controler = gui.gameObject;
		for (int i = 0; i < 10; i++) {
			points.numbers[i] = Mat ("number_" + i);
		}
		// numbers holds the digits 0 to 9 by value and the blank at index 10, so it needs eleven
		// slots.
		points.numbers[10] = Mat ("number_blank");
		for (int i = 0; i < 4; i++) {
			// Four score digits 0.2 m apart, from x −0.3 to 0.3, on the 3D score board's plane at
			// y 3, z 9.
			points.scores[i] = Shown ("ScoreDigit" + i, null, -0.3f + 0.2f * i, 3, 9);
		}
		points.ballLeft = Shown ("BallsLeft", null, -1, 3, 9);
		points.bonusNumber = Shown ("Bonus", null, 1, 3, 9);
		points.shiningLight = Shown ("ShiningLight", theme.shiningLight, 0, 0, 0);
		points.shiningLight.AddComponent<Animation> ();
		points.shiningLight.AddComponent<LightAnimation> ();
		points.stars = Shown ("Stars", theme.starLight, 0, 0, 0);
		points.starsPosition = points.stars.transform;
		points.starsEmiter = points.stars.AddComponent<ParticleEmitter> ();
		points.shiningHoleSound = Make ("ShiningHoleSound", 0, 0, 0);
		points.shiningHoleSound.AddComponent<AudioSource> ();

		// The holes, rows from near to far; the lit-hole slots are the 30, 40, 50 and 100 holes.
		float w = 2 * BOX_HALF_WIDTH;
		// Each near row spans the full box width w, which is 2 m.
		Hole<PointCollider10> ("Hole10", 0, (ROWS[0] + ROWS[1]) / 2, w, ROWS[1] - ROWS[0]);
		Hole<PointCollider20> ("Hole20", 0, (ROWS[1] + ROWS[2]) / 2, w, ROWS[2] - ROWS[1]);
		points.shiningPosition[0] = Hole<PointCollider30> ("Hole30", 0, (ROWS[2] + ROWS[3]) / 2, w, ROWS[3] - ROWS[2]).transform;
		points.shiningPosition[1] = Hole<PointCollider40> ("Hole40", 0, (ROWS[3] + ROWS[4]) / 2, w, ROWS[4] - ROWS[3]).transform;
		points.shiningPosition[2] = Hole<PointCollider50> ("Hole50", 0, (ROWS[4] + ROWS[5]) / 2, w, ROWS[5] - ROWS[4]).transform;
		float cornerWidth = BOX_HALF_WIDTH - CORNER_X;
		float far = (ROWS[5] + ROWS[6]) / 2;
		points.shiningPosition[3] = Hole<PointCollider100L> ("Hole100L", -CORNER_X - cornerWidth / 2, far, cornerWidth, ROWS[6] - ROWS[5]).transform;
		points.shiningPosition[4] = Hole<PointCollider100R> ("Hole100R", CORNER_X + cornerWidth / 2, far, cornerWidth, ROWS[6] - ROWS[5]).transform;
		Hole<PointCollider0> ("Hole0", 0, far, 2 * CORNER_X, ROWS[6] - ROWS[5]);

		// Bumpers at the box's sides, and the sound triggers on the ramp and over the box.
		Trigger ("BumperLeft", -BOX_HALF_WIDTH, 2, 5, 0.1f, 3, 8).AddComponent<RoadTrigger> ();
		Trigger ("BumperRight", BOX_HALF_WIDTH, 2, 5, 0.1f, 3, 8).AddComponent<RoadTrigger> ();
		// Covers the start of the ramp: x ±0.6 and z −0.1 to 0.7.
		GameObject rolling = Trigger ("RollingSound", 0, ZERO_Y, 0.3f, 1.2f, 0.4f, 0.8f);
		rolling.AddComponent<AudioSource> ();
		rolling.AddComponent<SoundRollingControler> ();
		// It is 1.8 m wide, so it stays inside the bumpers at x ±0.9. Its z span of 1.5 to 9.0
		// matches the hole rows from ROWS[0] to ROWS[6].
		GameObject inBox = Trigger ("BallInBoxSound", 0, 2.5f, 5.25f, w - 0.2f, 2f, 7.5f);
		inBox.AddComponent<AudioSource> ();
		inBox.AddComponent<SoundBallInBoxControler> ();
	}
}
