// Stand-in for the Unity engine (not Unity's code): the plainest frame loop that runs the game's
// scripts. Time is simulated (each frame is 1/60 s of real time), so a run gives the same result
// every time. The host (example/) registers level builders and feeds input through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine {
	public static class Engine {
		public const float FRAME_TIME = 1f / 60f;

		internal static List<GameObject> objects = new List<GameObject> ();
		public static List<string> log = new List<string> ();
		public static bool running = true;
		internal static bool building;
		internal static List<Routine> routines = new List<Routine> ();
		static Dictionary<int, Action> levels = new Dictionary<int, Action> ();
		static int pendingLevel = -1;
		static float fixedDebt;
		static HashSet<(BoxCollider, Rigidbody)> inside = new HashSet<(BoxCollider, Rigidbody)> ();
		static Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public string method;
			public float wake;
			public int frame;
		}

		static int frameCount;

		public static void Log (string line) {
			log.Add (line);
			Console.WriteLine (line);
		}

		public static void RegisterLevel (int level, Action builder) {
			levels[level] = builder;
		}

		/// <summary>
		/// Builds a level at once: its objects are all made, then Awake runs on each in the order
		/// made. A level with no builder is not in this build, and nothing changes.
		/// </summary>
		public static void LoadLevel (int level) {
			Action builder;
			if (!levels.TryGetValue (level, out builder)) {
				Log ("Level " + level + " is not in this build");
				return;
			}
			Log ("LoadLevel " + level);
			objects.Clear ();
			routines.Clear ();
			inside.Clear ();
			building = true;
			builder ();
			building = false;
			foreach (GameObject go in objects.ToArray ()) {
				if (go.active) {
					Wake (go);
				}
			}
		}

		/// <summary>
		/// Keeps a prefab out of the level, as the engine keeps prefabs out of scenes.
		/// </summary>
		public static GameObject Prefab (GameObject go) {
			objects.Remove (go);
			return go;
		}

		internal static void Wake (GameObject go) {
			foreach (Component c in go.components.ToArray ()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b != null && !b.awoken) {
					b.awoken = true;
					Send (b, "Awake");
				}
			}
		}

		static void Send (MonoBehaviour b, string message, params object[] args) {
			MethodInfo m;
			if (!messages.TryGetValue ((b.GetType (), message), out m)) {
				m = b.GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				messages[(b.GetType (), message)] = m;
			}
			if (m != null) {
				object result = m.Invoke (b, m.GetParameters ().Length == 0 ? null : args);
				if (result is IEnumerator) {
					b.StartCoroutine ((IEnumerator)result);
				}
			}
		}

		/// <summary>
		/// Sends a message to every enabled behaviour of every active object, in the order made.
		/// </summary>
		static void Broadcast (string message, bool all = false, params object[] args) {
			foreach (GameObject go in objects.ToArray ()) {
				if (!objects.Contains (go) || !go.active && !all) {
					continue;
				}
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b != null && (b.enabled || all)) {
						if (message == "Start") {
							if (b.started) {
								continue;
							}
							b.started = true;
						}
						Send (b, message, args);
					}
				}
			}
		}

		/// <summary>
		/// One frame: Start where due, Update, coroutines and Invoke, the fixed steps that the
		/// scaled time owes (FixedUpdate, then physics), LateUpdate, OnGUI, then a requested level.
		/// </summary>
		public static void Frame () {
			frameCount++;
			Time.time += FRAME_TIME * Time.timeScale;
			GUI.buttons.Clear ();
			Broadcast ("Start");
			Broadcast ("Update");
			foreach (Routine r in routines.ToArray ()) {
				if (!objects.Contains (r.owner.gameObject)) {
					routines.Remove (r);
				} else if (Time.time >= r.wake && frameCount > r.frame) {
					routines.Remove (r);
					if (r.method != null) {
						Send (r.owner, r.method);
					} else {
						Resume (r);
					}
				}
			}
			fixedDebt += FRAME_TIME * Time.timeScale;
			while (fixedDebt >= Time.fixedDeltaTime - 1e-6f) {
				fixedDebt -= Time.fixedDeltaTime;
				Broadcast ("FixedUpdate");
				Physics.Step (Time.fixedDeltaTime);
			}
			Broadcast ("LateUpdate");
			Broadcast ("OnGUI");
			Input.keyDown = false;
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				LoadLevel (level);
			}
		}

		internal static void Resume (Routine r) {
			if (r.body.MoveNext ()) {
				WaitForSeconds w = r.body.Current as WaitForSeconds;
				r.wake = Time.time + (w != null ? w.seconds : 0f);
				r.frame = frameCount;
				routines.Add (r);
			}
		}

		internal static void RequestLevel (int level) {
			pendingLevel = level;
		}

		internal static void Quit () {
			Log ("Application.Quit");
			Broadcast ("OnApplicationQuit", true);
			running = false;
		}

		/// <summary>
		/// Physics after each fixed step: moves the rigidbodies of active objects, then sends
		/// OnTriggerEnter to a trigger's behaviours once per entry of a rigidbody's position.
		/// </summary>
		internal static void TouchTriggers () {
			foreach (GameObject go in objects.ToArray ()) {
				Rigidbody body = go.rigidbody;
				if (body == null || !go.active) {
					continue;
				}
				foreach (GameObject t in objects.ToArray ()) {
					BoxCollider box = t.GetComponent<BoxCollider> ();
					if (box == null || !box.isTrigger || !t.active) {
						continue;
					}
					if (!box.Contains (go.transform.position)) {
						inside.Remove ((box, body));
					} else if (inside.Add ((box, body))) {
						foreach (Component c in t.components.ToArray ()) {
							if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && go.active) {
								Send ((MonoBehaviour)c, "OnTriggerEnter", go.GetComponent<Collider> ());
							}
						}
					}
				}
			}
		}

		// The host's side: time, touches, keys, tilt, pause, and the screen print.

		public static void Wait (float seconds) {
			for (int i = (int)Math.Round (seconds / FRAME_TIME); i > 0 && running; i--) {
				Frame ();
			}
		}

		static void TouchFrame (float x, float y, TouchPhase phase) {
			Touch t = new Touch ();
			t.position = new Vector2 (x, y);
			t.phase = phase;
			Input.touches = new Touch[] { t };
			Frame ();
			Input.touches = new Touch[0];
		}

		public static void Tap (float x, float y) {
			Swipe (x, y, x, y, 0f);
		}

		/// <summary>
		/// A touch moves from one point to the other over the given seconds, then is released.
		/// </summary>
		public static void Swipe (float x1, float y1, float x2, float y2, float seconds) {
			int steps = Math.Max (1, (int)Math.Round (seconds / FRAME_TIME));
			TouchFrame (x1, y1, TouchPhase.Began);
			for (int i = 1; i < steps && running; i++) {
				TouchFrame (x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps, TouchPhase.Moved);
			}
			if (running) {
				TouchFrame (x2, y2, TouchPhase.Ended);
			}
		}

		public static void Key (KeyCode key) {
			Input.keyDown = key == KeyCode.Escape;
			Frame ();
		}

		public static void Tilt (float x) {
			Input.acceleration = new Vector3 (x, 0f, 0f);
		}

		public static void Pause () {
			Log ("Application paused");
			Broadcast ("OnApplicationPause", false, true);
		}

		/// <summary>
		/// The stand-in renderer: the camera it draws from, what the screen shows now, one line an
		/// object, then the buttons drawn in the last OnGUI.
		/// </summary>
		public static string Show () {
			StringBuilder s = new StringBuilder ();
			Camera camera = Camera.main;
			if (camera != null) {
				s.AppendLine ("camera " + camera.gameObject.name + " at " + camera.transform.position + " rotation " + camera.transform.rotation.eulerAngles);
			}
			foreach (GameObject go in objects) {
				Renderer r = go.renderer;
				GUITexture gt = go.guiTexture;
				GUIText text = go.guiText;
				if (!go.active || r == null && gt == null && text == null) {
					continue;
				}
				s.Append (go.name + " at " + go.transform.position);
				if (r != null && r.material != null) {
					s.Append (" material " + r.material.name + " texture " + (r.material.mainTexture != null ? r.material.mainTexture.name : "none") + " color " + r.material.color);
				}
				if (gt != null) {
					s.Append (" guiTexture " + (gt.texture != null ? gt.texture.name : "none") + " inset " + gt.pixelInset);
				}
				if (text != null) {
					s.Append (" guiText \"" + text.text + "\" font " + (text.font != null ? text.font.name : "default"));
				}
				TrailRenderer trail = go.GetComponent<TrailRenderer> ();
				if (trail != null && trail.enabled) {
					s.Append (" trail");
				}
				s.AppendLine ();
			}
			foreach (string b in GUI.buttons) {
				s.AppendLine (b);
			}
			return s.ToString ();
		}
	}

	public static class Time {
		public static float time;
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
	}

	public enum TouchPhase {
		Began,
		Moved,
		Ended,
		Canceled
	}

	public struct Touch {
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode {
		Escape = 27
	}

	public static class Input {
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static bool multiTouchEnabled = true;
		internal static bool keyDown;

		public static int touchCount { get { return touches.Length; } }

		public static bool GetKey (string name) {
			return keyDown && name == "escape";
		}

		public static bool GetKeyDown (KeyCode key) {
			return keyDown && key == KeyCode.Escape;
		}
	}

	public static class Screen {
		public static int width = 480;
		public static int height = 800;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class GUI {
		public static GUISkin skin;
		internal static List<string> buttons = new List<string> ();

		/// <summary>
		/// Records the button and returns true when a touch ends inside it. GUI rects count y from
		/// the top, touches from the bottom.
		/// </summary>
		public static bool Button (Rect position, string text, string style) {
			buttons.Add ("button " + style + " " + position);
			foreach (Touch t in Input.touches) {
				if (t.phase == TouchPhase.Ended && position.Contains (new Vector2 (t.position.x, Screen.height - t.position.y))) {
					return true;
				}
			}
			return false;
		}
	}

	public static class Application {
		public static void LoadLevel (int index) {
			Engine.RequestLevel (index);
		}

		public static void Quit () {
			Engine.Quit ();
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A resource is a file Resources/&lt;path&gt;.* beside the program; only textures are loaded.
	/// </summary>
	public static class Resources {
		public static string root = Path.Combine (AppContext.BaseDirectory, "Resources");

		public static Object Load (string path) {
			string dir = Path.Combine (root, Path.GetDirectoryName (path));
			if (Directory.Exists (dir) && Directory.GetFiles (dir, Path.GetFileName (path) + ".*").Length > 0) {
				return new Texture { name = path };
			}
			return null;
		}
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3 (0f, -9.81f, 0f);

		internal static void Step (float dt) {
			foreach (GameObject go in Engine.objects.ToArray ()) {
				Rigidbody b = go.rigidbody;
				if (b == null || !go.active || b.isKinematic) {
					continue;
				}
				if (Resting (go.transform.position)) {
					b.velocity = Vector3.zero;
					continue;
				}
				b.velocity = b.velocity + (gravity + b.force) * dt;
				b.angularVelocity = b.angularVelocity + b.torque * dt;
				if (b.angularVelocity.magnitude > b.maxAngularVelocity) {
					b.angularVelocity = b.angularVelocity.normalized * b.maxAngularVelocity;
				}
				b.force = Vector3.zero;
				b.torque = Vector3.zero;
				go.transform.position = go.transform.position + b.velocity * dt;
			}
			Engine.TouchTriggers ();
		}

		/// <summary>
		/// The only collision: a rigidbody that has come inside a solid (not trigger) box collider
		/// of an object without a rigidbody comes to rest there, as a ball caught in a hole.
		/// </summary>
		static bool Resting (Vector3 p) {
			foreach (GameObject go in Engine.objects) {
				BoxCollider box = go.GetComponent<BoxCollider> ();
				if (box != null && go.active && !box.isTrigger && go.rigidbody == null && box.Contains (p)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The nearest active box collider on a layer in the mask, within the distance.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance, int layerMask) {
			hitInfo = new RaycastHit ();
			float best = distance;
			bool found = false;
			Vector3 d = direction.normalized;
			foreach (GameObject go in Engine.objects) {
				BoxCollider box = go.GetComponent<BoxCollider> ();
				if (box == null || !go.active || (layerMask & (1 << go.layer)) == 0) {
					continue;
				}
				Vector3 c = go.transform.position + box.center;
				float near = 0f;
				float far = best;
				float[] o = { origin.x - c.x, origin.y - c.y, origin.z - c.z };
				float[] dir = { d.x, d.y, d.z };
				float[] half = { box.size.x / 2, box.size.y / 2, box.size.z / 2 };
				for (int i = 0; i < 3 && near <= far; i++) {
					if (Math.Abs (dir[i]) < 1e-7f) {
						if (Math.Abs (o[i]) > half[i]) {
							far = -1f;
						}
						continue;
					}
					float t1 = (-half[i] - o[i]) / dir[i];
					float t2 = (half[i] - o[i]) / dir[i];
					near = Math.Max (near, Math.Min (t1, t2));
					far = Math.Min (far, Math.Max (t1, t2));
				}
				if (near <= far) {
					best = near;
					found = true;
					hitInfo.point = origin + d * near;
				}
			}
			return found;
		}
	}
}
