using PreviewLabs;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the example's two levels with the input that the example feeds (480 x 800 screen).
/// </summary>
static class Game {
	public const int NEW_GAME = 0;
	public const int PROGRESSIVE = 1;

	static Game () {
		Levels.Register ();
	}

	public static void Menu () {
		Engine.running = true;
		Engine.Tilt (0f);
		Engine.log.Clear ();
		Engine.LoadLevel (SenceLevel.SENCE_START);
		Engine.Wait (6f);
	}

	public static void TapButton (int row) {
		Engine.Tap (240, 800 - (257 + 85 * row));
	}

	/// <summary>
	/// Stores the given settings as a player's earlier runs would, then starts a game from the menu.
	/// </summary>
	public static void Play (int button, params (string key, int value)[] prefs) {
		PlayerPrefs.DeleteAll ();
		foreach (var p in prefs) {
			PlayerPrefs.SetInt (p.key, p.value);
		}
		Menu ();
		TapButton (button);
		Engine.Wait (1f);
	}

	/// <summary>
	/// A straight swipe of 150 px up from the bottom centre; the shorter the time, the harder.
	/// </summary>
	public static void Throw (float seconds, float x1 = 240, float x2 = 240) {
		Engine.Swipe (x1, 100, x2, 250, seconds);
		Engine.Wait (1.5f);
	}

	public static T Get<T> (string name) where T : Component {
		return GameObject.Find (name).GetComponent<T> ();
	}

	public static PointControler Points { get { return Get<PointControler> ("Points"); } }

	public static BallControler Balls { get { return Get<BallControler> ("BallControler"); } }

	public static string Shown (string name) {
		return GameObject.Find (name).renderer.material.name;
	}

	public static int Logged (string line) {
		return Engine.log.FindAll (l => l == line).Count;
	}
}
