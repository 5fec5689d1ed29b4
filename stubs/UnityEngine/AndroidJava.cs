// Stand-in for the engine's Java bridge and the app's Android host activity (its feature view,
// loading screen, full-screen ads and more-games page). The host is not rebuilt: each call prints
// one line naming it.
namespace UnityEngine {
	public class AndroidJavaObject {
		object target;

		internal AndroidJavaObject (object target) {
			this.target = target;
		}

		object Dispatch (string methodName, object[] args) {
			return target.GetType ().GetMethod (methodName).Invoke (target, args.Length == 0 ? null : args);
		}

		public void Call (string methodName, params object[] args) {
			Dispatch (methodName, args);
		}

		public ReturnType Call<ReturnType> (string methodName, params object[] args) {
			return (ReturnType)Dispatch (methodName, args);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (null) {
		}

		public FieldType GetStatic<FieldType> (string fieldName) {
			return (FieldType)(object)new AndroidJavaObject (HostActivity.current);
		}
	}

	/// <summary>
	/// The activity is made with the app, when the engine starts.
	/// </summary>
	public class HostActivity {
		public static HostActivity current = new HostActivity ();
		float madeTime = Time.time;
		bool fullScreenSmallShowing;

		public void internalHideFeatureView () {
			Engine.Log ("host: internalHideFeatureView");
		}

		public void internalShowFeatureView (int position) {
			Engine.Log ("host: internalShowFeatureView " + position);
		}

		public void internalHideFakeLoading () {
			Engine.Log ("host: internalHideFakeLoading");
		}

		public void internalShowFullScreenSmall () {
			fullScreenSmallShowing = true;
			Engine.Log ("host: internalShowFullScreenSmall");
		}

		public void internalHideFullScreenSmall () {
			fullScreenSmallShowing = false;
			Engine.Log ("host: internalHideFullScreenSmall");
		}

		public bool internalIsFullScreenSmallShowing () {
			Engine.Log ("host: internalIsFullScreenSmallShowing " + fullScreenSmallShowing);
			return fullScreenSmallShowing;
		}

		public void internalMoreGames () {
			Engine.Log ("host: internalMoreGames");
		}

		public bool internalCheckIsGalaxyY () {
			Engine.Log ("host: internalCheckIsGalaxyY false");
			return false;
		}

		/// <summary>
		/// Milliseconds of game time since the activity was made.
		/// </summary>
		public float internalGetLeftTime () {
			float left = (Time.time - madeTime) * 1000f;
			Engine.Log ("host: internalGetLeftTime " + left);
			return left;
		}
	}
}
