/*
 * Exercises the static game-state, catalogue, round, light-animation and time-scale helpers
 * through their public fields and methods. Most tests start with Fresh, so each works from cleared
 * storage and default values. Tests that check persistence change values, save them, overwrite the
 * in-memory fields, then call init and assert that the saved values come back.
 */
using PreviewLabs;
using UnityEngine;
using Xunit;

public class RulesTests {
	/// <summary>
	/// clearData runs before init so init loads defaults rather than values a previous test left in
	/// PlayerPrefs.
	/// </summary>
	static void Fresh () {
		GameStateControler.clearData ();
		GameStateControler.init ();
	}

	[Fact]
	public void StoredValuesSurviveAFlushAndAFreshInit () {
		Fresh ();
		Assert.True (GameStateControler.sound && GameStateControler.gravity && !GameStateControler.newMethod);
		Assert.Equal (SenceInfo.SENCE_ROAD, GameStateControler.sence);
		GameStateControler.setSound (false);
		GameStateControler.setGravity (false);
		GameStateControler.setNewMethod (true);
		GameStateControler.setSence (6);
		GameStateControler.setFirstIntoShop ();
		GameStateControler.addTotalScore (70);
		GameStateControler.freshData ();
		GameStateControler.saveState ();
		// These fields are overwritten before init, so the asserts below pass only if init reloads
		// the saved values from storage.
		GameStateControler.sound = true;
		GameStateControler.sence = 0;
		GameStateControler.totalScore = 0;
		GameStateControler.init ();
		Assert.False (GameStateControler.sound || GameStateControler.gravity);
		Assert.True (GameStateControler.newMethod);
		Assert.Equal (6, GameStateControler.sence);
		Assert.Equal (1, GameStateControler.firstIntoShop);
		Assert.Equal (70, GameStateControler.totalScore);
		// The saved scene must reach the PlayerPrefs backing file as a key=value line, not just
		// stay in memory.
		Assert.Contains ("game_sence=6", System.IO.File.ReadAllText (PlayerPrefs.FILE));
		// After clearing, init falls back to the road scene default again.
		GameStateControler.clearData ();
		GameStateControler.init ();
		Assert.Equal (SenceInfo.SENCE_ROAD, GameStateControler.sence);
	}

	[Fact]
	public void SceneStepsWrapAtEight () {
		Fresh ();
		GameStateControler.setSence (7);
		// Stepping forward from the last scene, 7, is expected to give 0. The backward call then
		// gives 7, and the stored preference still reads 7.
		Assert.Equal (0, GameStateControler.getNextSence ());
		Assert.Equal (7, GameStateControler.getFrontSence ());
		Assert.Equal (7, PlayerPrefs.GetInt (GlobalDefine.GAME_SENCE, -1));
	}

	[Fact]
	public void HighScoreOnlyRises () {
		Fresh ();
		GameStateControler.setHighScore (500);
		// A lower score of 300 after 500 leaves the stored high score unchanged.
		GameStateControler.setHighScore (300);
		Assert.Equal (500, GameStateControler.highScore);
		Assert.Equal (500, GameStateControler.getHighScore ());
	}

	[Fact]
	public void OnlyAddedTicketsCountTowardTheTotal () {
		Fresh ();
		GameStateControler.setLeftTickets (12, GameStateControler.TICKET_STATE_ADD);
		GameStateControler.setLeftTickets (4, GameStateControler.TICKET_STATE_SELL);
		GameStateControler.setLeftTickets (9, GameStateControler.TICKET_STATE_BUY);
		GameStateControler.setLeftTickets (10, GameStateControler.TICKET_STATE_ADD);
		Assert.Equal (10, GameStateControler.getLeftTickets ());
		// Only the last call sets the left count, 10. The expected total of 13 equals the first
		// add's 12 plus the second add's rise of 1 over the 9 left after the buy.
		Assert.Equal (13, GameStateControler.getTotalTickets ());
	}

	[Fact]
	public void ItemsGrowPastCapacityAndSavingCompactsSoldOnes () {
		Fresh ();
		for (int i = 0; i < 12; i++) {
			GameStateControler.addItem (100 + i);
		}
		Assert.Equal (20, GameStateControler.MAX_ITEM_NUMBER);
		// Index 11 is the last of the 12 added items, so setting it succeeds. Index 12 is past the
		// count and is rejected.
		Assert.True (GameStateControler.setItem (7, 11));
		Assert.False (GameStateControler.setItem (7, 12));
		GameStateControler.sellItem (0);
		GameStateControler.sellItem (5);
		Assert.Equal (GameStateControler.ITEM_NOT_FOUND, GameStateControler.items[5]);
		// Selling 100 and 105 leaves gaps. After saving and reloading, the 10 remaining items are
		// packed, so 106 moves to index 4 and the 7 set at index 11 moves to index 9.
		GameStateControler.saveItems ();
		GameStateControler.init ();
		Assert.Equal (10, GameStateControler.itemCount);
		Assert.Equal (101, GameStateControler.items[0]);
		Assert.Equal (106, GameStateControler.items[4]);
		Assert.Equal (7, GameStateControler.getItem (9));
		Assert.Equal (GameStateControler.ITEM_NOT_FOUND, GameStateControler.getItem (10));
	}

	[Fact]
	public void CatalogueIdsAreTheirIndices () {
		// init returns how many objects it loaded, and every ID must equal its array index.
		Assert.Equal (ObjectsInfo.OBJECT_NUMBER, ObjectsInfo.init ());
		for (int i = 0; i < ObjectsInfo.OBJECT_NUMBER; i++) {
			Assert.Equal (i, ObjectsInfo.obj_ID[i]);
		}
		Assert.Equal ("Objects/OBJ_TT_-104", ObjectsInfo.obj_pic[104]);
	}

	[Fact]
	public void ProgressiveRoundsRaiseGoalAndTickets () {
		ProgressiveStater.initRound ();
		Assert.Equal (300, ProgressiveStater.getRoundGoal (0));
		// The round-1 total of 15 is round 0's 5 tickets plus round 1's 10.
		Assert.Equal (5, ProgressiveStater.getTotalTickets (0));
		ProgressiveStater.nextRound ();
		Assert.Equal (1, ProgressiveStater.getRound ());
		Assert.Equal (400, ProgressiveStater.getRoundGoal (1));
		Assert.Equal (10, ProgressiveStater.getRoundTickets (1));
		Assert.Equal (15, ProgressiveStater.getTotalTickets (1));
	}

	[Fact]
	public void BoxLightsBounceAtTheEndsAndChangeStyle () {
		BoxLightState.getInstance ();
		BoxLightState.start ();
		BoxLightState.frameBack = true;
		float t = BoxLightState.lastFrameTime;
		// A 0.05 gap is too short to advance a frame, while each 0.11 gap below advances exactly
		// one.
		Assert.False (BoxLightState.checkFrame (t + 0.05f));
		for (int i = 1; i <= 9; i++) {
			BoxLightState.checkFrame (t += 0.11f);
		}
		// After nine steps the frame reaches 8 and the direction flag flips, so the next step goes
		// back to 7.
		Assert.Equal (8, BoxLightState.curFrame);
		Assert.False (BoxLightState.frameBack);
		BoxLightState.checkFrame (t += 0.11f);
		Assert.Equal (7, BoxLightState.curFrame);
		// Eight more steps return to the start and nine more run forward again. After that, the
		// style has changed to 1 and the light count has reset to 0.
		for (int i = 0; i < 8 + 9; i++) {
			BoxLightState.checkFrame (t += 0.11f);
		}
		Assert.Equal (1, BoxLightState.curStyle);
		Assert.Equal (0, BoxLightState.lightCount);
	}

	[Fact]
	public void RoadLightsWrapToTheFirstFrame () {
		RoadLightState.getInstance ();
		RoadLightState.start ();
		for (int i = 0; i < 6; i++) {
			RoadLightState.nextFrame ();
		}
		Assert.Equal (6, RoadLightState.curFrame);
		// After six steps from the start, the frame is 6 and the seventh step wraps it to 0.
		Assert.Equal (0, RoadLightState.nextFrame ());
	}

	[Fact]
	public void SlowTimeScalesThePhysicsStepAndTheCameraRestoresIt () {
		TimeControler.slowTime ();
		Assert.Equal (0.3f, Time.timeScale);
		// 0.006 is the 0.02 physics step times the 0.3 scale. It is compared to five digits
		// because the float product is not exact.
		Assert.Equal (0.006f, Time.fixedDeltaTime, 5);
		new GameObject ("camera").AddComponent<CameraBehaviour> ().SetTimeNormal ();
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (0.02f, Time.fixedDeltaTime);
	}
}
