// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI): only what the scripts in src/ call, and Engine,
// the host's part that holds the scene and runs frames as Unity does. No rendering, physics or assets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// Only a null check here, while Unity's operator also gives false for destroyed objects.
		/// </summary>
		public static implicit operator bool (Object o) => (object)o != null;
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public enum KeyCode { Space, A, B }

	public static class Time {
		public static float deltaTime, time;
		public static int frameCount;
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new ();
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints [key] = value;
		public static void DeleteAll () => ints.Clear ();
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;
		internal List<Component> components = new ();

		public GameObject () { transform = AddComponent<Transform> (); Engine.objects.Add (this); }
		/// <summary>
		/// Only sets the flag, while Unity also calls OnEnable or OnDisable on the object's
		/// scripts.
		/// </summary>
		public void SetActive (bool value) => activeSelf = value;
		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();
		public T AddComponent<T> () where T : Component, new() { var c = new T { gameObject = this }; components.Add (c); return c; }
		/// <summary>
		/// Any tag works here, while Unity throws for a tag that is not defined in the project.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) => Engine.objects.FirstOrDefault (o => o.activeSelf && o.tag == tag);
		public void SendMessage (string methodName, object value) {
			if (activeSelf) foreach (var b in components.OfType<MonoBehaviour> ()) b.Call (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;

		public void Translate (float x, float y, float z) {
			var q = N.Quaternion.CreateFromYawPitchRoll (rad (eulerAngles.y), rad (eulerAngles.x), rad (eulerAngles.z));
			var d = N.Vector3.Transform (new N.Vector3 (x, y, z), q);
			position = new Vector3 (position.x + d.X, position.y + d.Y, position.z + d.Z);
		}
		public void LookAt (Transform target) {
			float x = target.position.x - position.x, y = target.position.y - position.y, z = target.position.z - position.z;
			// Angles can come out negative here, such as -45, while Unity's eulerAngles reads them
			// within 0 to 360, as 315.
			eulerAngles = new Vector3 (MathF.Atan2 (0 - y, MathF.Sqrt (x * x + z * z)) * 180 / MathF.PI, MathF.Atan2 (x, z) * 180 / MathF.PI, 0);
		}
		static float rad (float degrees) => degrees * MathF.PI / 180;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Collider : Component { }

	public class Animator : Behaviour {
		public bool applyRootMotion;
		public string playing;
		/// <summary>
		/// Switches at once and ignores the duration, unlike Unity, which blends over it.
		/// </summary>
		public void CrossFade (string stateName, float transitionDuration) => playing = stateName;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void Invoke (string methodName, float time) => Engine.invokes.Add ((this, methodName, Time.time + time));
		public static void print (object message) => Console.WriteLine (message);
		internal void Call (string name, params object[] args) {
			var m = GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetParameters ().Length == args.Length) m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	public static class Engine {
		internal static List<GameObject> objects = new ();
		internal static List<(MonoBehaviour script, string name, float due)> invokes = new ();

		public static void Clear () { objects.Clear (); invokes.Clear (); Time.time = 0; }

		// One frame: Start for new scripts, Update, the Invokes that are due, then LateUpdate.
		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			foreach (var b in Scripts ().Where (b => !b.started)) { b.started = true; b.Call ("Start"); }
			foreach (var b in Scripts ()) b.Call ("Update");
			foreach (var i in invokes.Where (i => i.due <= Time.time).ToList ()) {
				invokes.Remove (i);
				if (i.script.enabled && i.script.gameObject.activeSelf) i.script.Call (i.name);
			}
			foreach (var b in Scripts ()) b.Call ("LateUpdate");
			Time.frameCount++;
		}
		static IEnumerable<MonoBehaviour> Scripts () =>
			objects.ToList ().Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ().ToList ()).Where (b => b.enabled);
	}
}

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}
