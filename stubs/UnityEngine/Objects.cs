// Stand-in for the Unity engine (not Unity's code): objects, components and the state they hold.
// Messages (Awake, Start, Update, ...) are sent by Engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		/// <summary>
		/// Only a GameObject is removed, at once, and any other object is ignored. Unity instead
		/// removes a component too, and waits until the end of the frame.
		/// </summary>
		public static void Destroy (Object obj) {
			GameObject go = obj as GameObject;
			if (go != null) {
				Engine.objects.Remove (go);
			}
		}

		/// <summary>
		/// Clones a GameObject with copies of its components; the clone joins the level.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject org = (GameObject)original;
			GameObject clone = new GameObject (org.name + "(Clone)");
			clone.layer = org.layer;
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			// Child objects are not cloned, unlike Unity, which copies the whole hierarchy.
			// MemberwiseClone makes shallow copies, so a copy shares referenced objects such as a
			// Material with the original.
			foreach (Component c in org.components) {
				if (!(c is Transform)) {
					Component copy = (Component)c.MemberwiseClone ();
					copy.gameObject = clone;
					clone.components.Add (copy);
				}
			}
			clone.active = org.active;
			return clone;
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Animation animation { get { return gameObject.animation; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Renderer renderer { get { return gameObject.renderer; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken;
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.Resume (new Engine.Routine { owner = this, body = routine });
		}

		public void Invoke (string methodName, float time) {
			Engine.routines.Add (new Engine.Routine { owner = this, method = methodName, wake = Time.time + time });
		}
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		bool isActive = true;
		public int layer;
		public Transform transform;

		/// <summary>
		/// A new GameObject joins the current level, in the order made.
		/// </summary>
		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		/// <summary>
		/// Activating an object that has not been woken yet sends Awake to its behaviours.
		/// </summary>
		public bool active {
			get { return isActive; }
			set {
				isActive = value;
				if (value && !Engine.building && Engine.objects.Contains (this)) {
					Engine.Wake (this);
				}
			}
		}

		public void SetActiveRecursively (bool state) {
			active = state;
			foreach (Transform child in transform.children) {
				child.gameObject.SetActiveRecursively (state);
			}
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }
		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public static GameObject Find (string name) {
			foreach (GameObject go in Engine.objects) {
				if (go.active && go.name == name) {
					return go;
				}
			}
			return null;
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Transform parent {
			get { return parentTransform; }
			// Unlike Unity, a null parent throws here, and the old parent keeps this child in its
			// list. Positions stay world positions, so children do not move with their parent.
			set {
				parentTransform = value;
				value.children.Add (this);
			}
		}

		public void LookAt (Transform target) {
			Vector3 f = (target.position - position).normalized;
			float pitch = -(float)System.Math.Asin (f.y) * 180f / Mathf.PI;
			float yaw = (float)System.Math.Atan2 (f.x, f.z) * 180f / Mathf.PI;
			rotation = Quaternion.Euler (pitch, yaw, 0f);
		}
	}

	public class Texture : Object {
	}

	public class Font : Object {
	}

	public class AudioClip : Object {
	}

	public class GUISkin : Object {
	}

	public class Material : Object {
		public Texture mainTexture;
		public Color color = new Color (1f, 1f, 1f, 1f);
		public Dictionary<string, Color> colors = new Dictionary<string, Color> ();

		public void SetColor (string propertyName, Color value) {
			colors[propertyName] = value;
		}
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material;
	}

	public class TrailRenderer : Renderer {
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		public Rect pixelInset;
	}

	public class GUIText : Behaviour {
		public string text = "";
		public Font font;
	}

	public class AudioSource : Behaviour {
		public void Play () {
			Engine.Log ("AudioSource.Play " + gameObject.name);
		}
	}

	public class ParticleEmitter : Component {
		bool emitting;

		public bool emit {
			get { return emitting; }
			set {
				if (value != emitting) {
					Engine.Log ("ParticleEmitter.emit " + value + " " + gameObject.name);
				}
				emitting = value;
			}
		}
	}

	public enum WrapMode {
		Default = 0,
		Loop = 2
	}

	/// <summary>
	/// A clip plays for one second of game time, or for ever when looped.
	/// </summary>
	public class Animation : Behaviour {
		public WrapMode wrapMode;
		string clip;
		float end;

		public bool Play () {
			return Play ("default");
		}

		public bool Play (string animation) {
			clip = animation;
			end = wrapMode == WrapMode.Loop ? float.MaxValue : Time.time + 1f;
			Engine.Log ("Animation.Play " + animation + " on " + gameObject.name);
			return true;
		}

		public void Stop () {
			clip = null;
		}

		public bool isPlaying { get { return clip != null && Time.time < end; } }

		public bool IsPlaying (string name) {
			return isPlaying && clip == name;
		}
	}

	public class Collider : Component {
	}

	/// <summary>
	/// An axis-aligned box around the transform's position, in world axes.
	/// </summary>
	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = new Vector3 (1f, 1f, 1f);
		public bool isTrigger;

		internal bool Contains (Vector3 p) {
			Vector3 d = p - (transform.position + center);
			return System.Math.Abs (d.x) <= size.x / 2 && System.Math.Abs (d.y) <= size.y / 2 && System.Math.Abs (d.z) <= size.z / 2;
		}
	}

	/// <summary>
	/// Mass 1. A force is added to the velocity, times the step, at the next physics step.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public bool isKinematic;
		public float maxAngularVelocity = 7f;
		internal Vector3 force;
		internal Vector3 torque;

		public void AddForce (Vector3 f) {
			force = force + f;
		}

		public void AddForce (float x, float y, float z) {
			AddForce (new Vector3 (x, y, z));
		}

		public void AddTorque (Vector3 t) {
			torque = torque + t;
		}

		public void AddTorque (float x, float y, float z) {
			AddTorque (new Vector3 (x, y, z));
		}
	}

	/// <summary>
	/// A perspective camera with a vertical field of view of 60 degrees.
	/// </summary>
	public class Camera : Behaviour {
		/// <summary>
		/// This gives the first active object with a Camera, unlike Unity, which picks the camera
		/// tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject go in Engine.objects) {
					if (go.active && go.GetComponent<Camera> () != null) {
						return go.GetComponent<Camera> ();
					}
				}
				return null;
			}
		}

		public Ray ScreenPointToRay (Vector3 position) {
			float t = (float)System.Math.Tan (60f * Mathf.PI / 360f);
			float aspect = (float)Screen.width / Screen.height;
			Vector3 d = new Vector3 ((2f * position.x / Screen.width - 1f) * t * aspect, (2f * position.y / Screen.height - 1f) * t, 1f);
			return new Ray (transform.position, transform.rotation * d);
		}
	}
}
