/*
 * Drives the game from text. Main sets the resolution, registers the levels and loads the start
 * level, then passes each trimmed input line to Play, which turns one command into one Engine
 * call.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Sets the screen, registers the two levels, loads level 0, then plays one command a line from
/// standard input until its end or until the game quits.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		int width = 480;
		int height = 800;
		// An argument such as "--screen 720x1280" replaces the default 480 by 800. Any other
		// arguments are ignored.
		if (args.Length == 2 && args[0] == "--screen") {
			string[] size = args[1].Split ('x');
			width = int.Parse (size[0]);
			height = int.Parse (size[1]);
		}
		Screen.SetResolution (width, height, true);
		Levels.Register ();
		Engine.LoadLevel (SenceLevel.SENCE_START);
		string line;
		while (Engine.running && (line = Console.ReadLine ()) != null) {
			Play (line.Trim ());
		}
	}

	/// <summary>
	/// Invariant culture, so "0.5" reads as one half whatever the system locale.
	/// </summary>
	static float Number (string[] words, int index) {
		return float.Parse (words[index], CultureInfo.InvariantCulture);
	}

	public static void Play (string line) {
		string[] w = line.Split (new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		try {
			switch (w.Length == 0 ? "" : w[0]) {
			case "":
				break;
			case "wait":
				Engine.Wait (Number (w, 1));
				break;
			case "tap":
				Engine.Tap (Number (w, 1), Number (w, 2));
				break;
			case "swipe":
				Engine.Swipe (Number (w, 1), Number (w, 2), Number (w, 3), Number (w, 4), Number (w, 5));
				break;
			case "key":
				if (w[1] != "escape") {
					throw new FormatException ();
				}
				Engine.Key (KeyCode.Escape);
				break;
			case "tilt":
				Engine.Tilt (Number (w, 1));
				break;
			case "pause":
				Engine.Pause ();
				break;
			case "show":
				Console.Write (Engine.Show ());
				break;
			default:
				throw new FormatException ();
			}
		} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
			Console.WriteLine ("Unknown command, skipped: " + line);
		}
	}
}
