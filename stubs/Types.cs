// Stand-in for the Unity engine's values and services, not the engine: only what the game's scripts
// call. The host sets Input for each frame.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (); } }
		public float magnitude { get { return MathF.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static bool operator == (Vector3 a, Vector3 b) { return (a - b).magnitude < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / m);
		}

		public override string ToString () {
			return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	// Only a turn about the vertical axis, in degrees: the game plays on the ground plane.
	public struct Quaternion {
		public float angle;
	}

	public static class Random {
		static System.Random random = new System.Random ();

		// Bounds in either order: from the lower, up to but not the higher.
		public static int Range (int min, int max) {
			return Math.Min (min, max) + random.Next (Math.Abs (max - min));
		}
	}

	public static class Time {
		/// <summary>
		/// This is fixed at one sixtieth of a second, where Unity's deltaTime varies from frame to
		/// frame.
		/// </summary>
		public static readonly float deltaTime = 1f / 60;
	}

	public enum ScreenOrientation { Portrait, LandscapeLeft }

	public static class Screen {
		public static ScreenOrientation orientation;
	}

	public enum KeyCode { Escape }
	public enum TouchPhase { Began }

	public struct Touch {
		public TouchPhase phase;
		public Vector3 position;
	}

	public static class Input {
		public static float horizontal, vertical;
		public static bool escape;
		public static int touchCount;
		public static Touch touch;
		public static Vector3 mousePosition;

		public static float GetAxis (string axisName) {
			return axisName == "Horizontal" ? horizontal : vertical;
		}

		/// <summary>
		/// The key is ignored: any key reads the escape flag, unlike Unity, which checks the key
		/// given.
		/// </summary>
		public static bool GetKeyDown (KeyCode key) {
			return escape;
		}

		/// <summary>
		/// The index is ignored and the one touch is returned, whatever touchCount says.
		/// </summary>
		public static Touch GetTouch (int index) {
			return touch;
		}

		/// <summary>
		/// This always returns false, where Unity reports mouse clicks.
		/// </summary>
		public static bool GetMouseButtonDown (int button) {
			return false;
		}
	}

	public enum SystemLanguage { Unknown, English, Portuguese, Spanish }

	public static class Application {
		// The machine's UI culture, as LANG sets it.
		public static SystemLanguage systemLanguage {
			get {
				return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName switch {
					"en" => SystemLanguage.English, "pt" => SystemLanguage.Portuguese, "es" => SystemLanguage.Spanish, _ => SystemLanguage.Unknown
				};
			}
		}

		public static void LoadLevel (int index) {
			Host.next = index;
		}

		public static void Quit () {
			Host.quit = true;
		}
	}

	// Keeps its values for the run.
	public static class PlayerPrefs {
		static Dictionary<string, int> values = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0) {
			return values.TryGetValue (key, out int value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}
	}
}
