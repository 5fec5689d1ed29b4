using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests {
	[Fact]
	public void StartWaitsOutTheLoadingScreenThenSlidesTheButtonsIn () {
		HostActivity.current = new HostActivity ();
		Engine.running = true;
		Engine.log.Clear ();
		Engine.LoadLevel (SenceLevel.SENCE_START);
		// Six frames in, the first button has a negative x, so the buttons start left of the
		// screen and slide in.
		Engine.Wait (0.1f);
		Assert.Contains ("button new_game_button (x -", Engine.Show ());
		Engine.Wait (2f);
		Assert.Equal (0, Game.Logged ("host: internalHideFakeLoading"));
		Assert.DoesNotContain ("progressive_button", Engine.Show ());
		Engine.Wait (3.5f);
		// By 5.6 s the buttons form one column 85 px apart: rows 0 and 1 at y 220 and 305, row 4
		// at 220 + 4 × 85 = 560, so Game.TapButton's y of 257 + 85 × row lands 37 px into each.
		Assert.Equal (1, Game.Logged ("host: internalShowFeatureView 2"));
		string screen = Engine.Show ();
		Assert.Contains ("button new_game_button (x 126.5, y 220,", screen);
		Assert.Contains ("button progressive_button (x 126.5, y 305,", screen);
		Assert.Contains ("button moregame_button (x 126.5, y 560,", screen);
	}

	[Fact]
	public void NewGameLoadsTheRoundHalfASecondAfterTheLoadingImage () {
		Game.Menu ();
		Game.TapButton (Game.NEW_GAME);
		Assert.Equal (GameMode.GAME_MODE_ADVANCE, GameMode.gameMode);
		Assert.True (GameObject.Find ("LoadingImage").animation.isPlaying);
		// Wait(0.4) is 24 frames, before the round is built; 12 more frames pass the half second.
		Engine.Wait (0.4f);
		Assert.Null (GameObject.Find ("Points"));
		Engine.Wait (0.2f);
		Assert.NotNull (GameObject.Find ("Points"));
	}

	[Fact]
	public void ProgressiveStartsAFreshRunAtTheFirstGoal () {
		// The stored round is moved on first, so round 0 below shows that Progressive starts a
		// fresh run.
		ProgressiveStater.initRound ();
		ProgressiveStater.nextRound ();
		Game.Play (Game.PROGRESSIVE);
		Assert.Equal (GameMode.GAME_MODE_PROGRESSIVE, GameMode.gameMode);
		Assert.Equal (0, ProgressiveStater.getRound ());
		Assert.Equal ("goal_blank", Game.Get<GUITexture> ("GoalDigit0").texture.name);
		Assert.Equal ("goal_3", Game.Get<GUITexture> ("GoalDigit1").texture.name);
		Assert.Equal ("goal_0", Game.Get<GUITexture> ("GoalDigit3").texture.name);
	}

	[Fact]
	public void CollectionAndSettingAskForScenesOutsideThisBuildAndMoreGamesCallsTheHost () {
		Game.Menu ();
		Game.TapButton (4);
		Assert.Equal (1, Game.Logged ("host: internalMoreGames"));
		// Row 2 asks for level 4, which has no builder, so LoadLevel only logs it.
		Game.TapButton (2);
		Engine.Wait (0.1f);
		Assert.Contains ("Level 4 is not in this build", Engine.log);
		Assert.DoesNotContain ("button", Engine.Show ());
		Game.Menu ();
		// No wait is needed, because a level asked for during the tap's last frame loads at the
		// end of that frame.
		Game.TapButton (3);
		Assert.Contains ("Level 2 is not in this build", Engine.log);
	}

	/// <summary>
	/// A fresh start of the example: the full-screen panel shows once, the back key hides it, the
	/// next back key quits and saves the state, and the hand-edited settings file is what it read.
	/// </summary>
	[Fact]
	public void BackKeyHidesTheFullScreenPanelThenQuitsAndSaves () {
		string dir = Directory.CreateTempSubdirectory ().FullName;
		File.WriteAllText (Path.Combine (dir, "playerprefs.txt"), "game_sence=5\n");
		// The example runs in a new temporary directory with game_sence=5 as its only setting, fed
		// commands on standard input.
		ProcessStartInfo start = new ProcessStartInfo ("dotnet", "\"" + typeof (Levels).Assembly.Location + "\"") {
			WorkingDirectory = dir, RedirectStandardInput = true, RedirectStandardOutput = true
		};
		using (Process run = Process.Start (start)) {
			run.StandardInput.Write ("wait 6\nkey escape\nwait 0.5\nkey escape\nshow\n");
			run.StandardInput.Close ();
			string output = run.StandardOutput.ReadToEnd ();
			run.WaitForExit ();
			Assert.Single (System.Text.RegularExpressions.Regex.Matches (output, "host: internalShowFullScreenSmall"));
			Assert.Contains ("host: internalHideFullScreenSmall", output);
			// Nothing follows the quit line, not even for the final show command.
			Assert.EndsWith ("Application.Quit\n", output);
		}
		Assert.Contains ("game_sence=5", File.ReadAllText (Path.Combine (dir, "playerprefs.txt")));
	}
}
