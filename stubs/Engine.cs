// Stand-in for the Unity engine, not the engine: objects, components and a plain frame loop (Host),
// only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		public static void Destroy (GameObject obj, float t = 0) {
			Host.Later (t, () => Host.objects.Remove (obj));
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var g = new GameObject (original.name) { tag = original.tag };
			foreach (var c in original.components)
				if (!(c is Transform)) {
					var copy = (Component)c.MemberwiseClone ();
					copy.gameObject = g;
					g.components.Add (copy);
				}
			g.transform.position = position;
			g.transform.rotation = rotation;
			Host.objects.Add (g);
			return g;
		}
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform;
		public List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return (T)components.Find (c => c is T);
		}

		public static GameObject Find (string name) {
			return Host.objects.Find (g => g.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 right { get { return TransformDirection (new Vector3 (1, 0, 0)); } }

		public void Translate (Vector3 translation) {
			position += translation;
		}

		public Vector3 TransformDirection (Vector3 v) {
			float a = rotation.angle * MathF.PI / 180;
			return new Vector3 (v.x * MathF.Cos (a) + v.z * MathF.Sin (a), v.y, v.z * MathF.Cos (a) - v.x * MathF.Sin (a));
		}

		/// <summary>
		/// This stub turns only about the vertical axis and ignores the target's height, where
		/// Unity's LookAt also tilts the transform up or down toward the target.
		/// </summary>
		public void LookAt (Vector3 target) {
			if (target.x != position.x || target.z != position.z)
				rotation.angle = MathF.Atan2 (target.x - position.x, target.z - position.z) * 180 / MathF.PI;
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print (object message) {
			Console.WriteLine (message);
		}

		public void Invoke (string methodName, float time) {
			Host.Later (time, () => Host.Send (this, methodName));
		}
	}

	// 60 frames a second: Start, Update, OnTriggerEnter, the timers; a scene loads at the frame's end.
	public static class Host {
		public static Action[] scenes;
		public static List<GameObject> objects = new List<GameObject> ();
		public static int scene, next = -1;
		public static bool quit;
		static float time;
		static List<(float at, Action run)> timers = new List<(float, Action)> ();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)> ();

		public static void Load (int index) {
			objects.Clear ();
			timers.Clear ();
			touching.Clear ();
			scene = index;
			next = -1;
			scenes[index] ();
		}

		internal static void Later (float delay, Action run) {
			timers.Add ((time + delay, run));
		}

		internal static void Send (object target, string method, params object[] args) {
			target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (target, args);
		}

		static List<T> All<T> () {
			var all = new List<T> ();
			foreach (var g in objects)
				foreach (var c in g.components)
					if (c is T t)
						all.Add (t);
			return all;
		}

		public static void Frame () {
			foreach (var b in All<MonoBehaviour> ())
				if (!b.started) {
					b.started = true;
					Send (b, "Start");
				}
			foreach (var b in All<MonoBehaviour> ())
				if (b.started)
					Send (b, "Update");
			var colliders = All<Collider> ();
			// Here any overlap of axis-aligned boxes, with rotation ignored, sends OnTriggerEnter,
			// and no Rigidbody or trigger flag is needed, unlike Unity. Each pair is checked both
			// ways, so both objects' scripts hear of it, once per entry.
			foreach (var a in colliders)
				foreach (var b in colliders) {
					Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) * 0.5f;
					if (Math.Abs (d.x) >= s.x || Math.Abs (d.y) >= s.y || Math.Abs (d.z) >= s.z)
						touching.Remove ((a, b));
					else if (a != b && touching.Add ((a, b)))
						foreach (var m in a.gameObject.components.FindAll (c => c is MonoBehaviour))
							Send (m, "OnTriggerEnter", b);
				}
			foreach (var t in timers.FindAll (t => t.at <= time)) {
				timers.Remove (t);
				t.run ();
			}
			time += Time.deltaTime;
			if (next >= 0)
				Load (next);
		}
	}
}
