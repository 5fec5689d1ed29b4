// Working replacement for the PreviewLabs PlayerPrefs plug-in (outside code that can't be had
// here): values in memory, read from one text file (key=value a line) at first use, written back
// by Flush. The file is PlayerPrefs.FILE in the working directory.
using System.Collections.Generic;
using System.IO;

namespace PreviewLabs {
	public static class PlayerPrefs {
		public static string FILE = "playerprefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values {
			get {
				if (values == null) {
					values = new Dictionary<string, string> ();
					if (File.Exists (FILE)) {
						foreach (string line in File.ReadAllLines (FILE)) {
							int at = line.IndexOf ('=');
							if (at > 0) {
								values[line.Substring (0, at)] = line.Substring (at + 1);
							}
						}
					}
				}
				return values;
			}
		}

		public static int GetInt (string key, int defaultValue) {
			string value;
			int result;
			if (Values.TryGetValue (key, out value) && int.TryParse (value, out result)) {
				return result;
			}
			return defaultValue;
		}

		public static void SetInt (string key, int value) {
			Values[key] = value.ToString ();
		}

		public static void SetString (string key, string value) {
			Values[key] = value;
		}

		public static void Flush () {
			List<string> lines = new List<string> ();
			foreach (KeyValuePair<string, string> pair in Values) {
				lines.Add (pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines (FILE, lines);
		}

		public static void DeleteAll () {
			Values.Clear ();
			File.Delete (FILE);
		}
	}
}
