// Stand-in for the Unity engine: the members called, the scene and a frame step in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.EventSystems { }

namespace UnityEngine {

	public class ExecuteInEditMode : Attribute { }

	public class Object {
		public string name;

		/// <summary>
		/// Unity appends "(Clone)" to the copy's name and uses the rotation; this stub does
		/// neither.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			var copy = new GameObject (original.name) { tag = original.tag };
			copy.transform.position = position;
			foreach (var c in original.components)
				copy.Add ((Component)c.MemberwiseClone ());
			return copy;
		}

		/// <summary>
		/// Unity delays destruction to the end of the frame; here the object leaves the scene at
		/// once.
		/// </summary>
		public static void Destroy (GameObject obj) { Engine.scene.Remove (obj); }
	}

	public class GameObject : Object {
		public string tag;
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			Engine.scene.Add (this);
		}

		public GUIText guiText { get { return GetComponent<GUIText> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }
		public T AddComponent<T> () where T : Component, new () { return (T)Add (new T ()); }

		internal Component Add (Component c) {
			c.gameObject = this;
			components.Add (c);
			if (Engine.scene.Contains (this)) {
				c.Send ("Awake");
				c.Send ("OnEnable");
			}
			return c;
		}

		/// <summary>
		/// Unity's SendMessage logs an error by default when nothing receives it; this stub stays
		/// silent.
		/// </summary>
		public void SendMessage (string methodName, object value = null) {
			foreach (var c in components.ToArray ())
				c.Send (methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public bool enabled = true;
		internal bool started;
		internal IEnumerator routine;
		internal float resume;

		public Transform transform { get { return gameObject.transform; } }
		public GUIText guiText { get { return gameObject.guiText; } }

		internal object Send (string message, object value = null) {
			var m = GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke (this, m.GetParameters ().Length == 0 ? null : new [] { value });
		}
	}

	public class MonoBehaviour : Component { }
	public class Collider2D : Component { }
	public class AudioClip : Object { }

	public class GUIText : Component {
		public string text;
		public int fontSize;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public void Play () { Console.WriteLine ("(sound) " + clip.name); }
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Transform {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;

		/// <summary>
		/// Unity rotates about all three axes; this stub rotates only about z.
		/// </summary>
		public void Rotate (float x, float y, float z) { eulerAngles.z = (eulerAngles.z + z + 360) % 360; }
		public void Translate (Vector3 v) { Translate (v.x, v.y, v.z); }

		public void Translate (float x, float y, float z) {
			double a = eulerAngles.z * Math.PI / 180;
			position.x += (float)(x * Math.Cos (a) - y * Math.Sin (a));
			position.y += (float)(x * Math.Sin (a) + y * Math.Cos (a));
			position.z += z;
		}
	}

	public struct Vector2 {
		public float x, y;
		public static Vector2 up = new Vector2 { y = 1 };

		public static Vector2 operator * (Vector2 v, float d) { return new Vector2 { x = v.x * d, y = v.y * d }; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Quaternion {
		public static Quaternion identity;
	}

	public static class Time {
		public static float time, deltaTime;
	}

	public static class Screen {
		public static int width = 480, height = 800;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input {
		public static KeyCode held;
		public static bool GetKey (KeyCode key) { return key == held; }
	}

	public static class Application {
		public static int loadedLevel;
		public static bool quitting;

		public static void LoadLevel (int index) { loadedLevel = index; Engine.scene.Clear (); }
		public static void Quit () { quitting = true; PlayerPrefs.Save (); }
	}

	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, float> prefs = File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('\t')).ToDictionary (kv => kv[0], kv => float.Parse (kv[1])) : new Dictionary<string, float> ();

		public static bool HasKey (string key) { return prefs.ContainsKey (key); }
		/// <summary>
		/// Unity returns 0 for a missing key; this stub throws.
		/// </summary>
		public static float GetFloat (string key) { return prefs[key]; }
		public static void SetFloat (string key, float value) { prefs[key] = value; }
		public static void Save () { File.WriteAllLines (file, prefs.Select (kv => kv.Key + "\t" + kv.Value)); }
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine (message); }
		public static void LogError (object message) { Console.WriteLine (message); }
	}

	public static class Engine {
		public static List<GameObject> scene = new List<GameObject> ();

		public static void Frame (float deltaTime) {
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			var objects = scene.ToArray ();
			Each (objects, c => {
				if (!c.started) {
					c.started = true;
					c.routine = c.Send ("Start") as IEnumerator;
					Resume (c);
				}
			});
			Each (objects, c => c.Send ("Update"));
			Each (objects, Resume);
			Each (objects, c => c.Send ("OnGUI"));
		}

		static void Each (GameObject[] objects, Action<Component> message) {
			foreach (var go in objects)
				foreach (var c in go.components.ToArray ())
					if (scene.Contains (go) && c.enabled)
						message (c);
		}

		static void Resume (Component c) {
			if (c.routine == null || Time.time < c.resume)
				return;
			// Unity also accepts yield return null to wait one frame; this stub casts every
			// yielded value to WaitForSeconds.
			if (!c.routine.MoveNext ())
				c.routine = null;
			else
				c.resume = Time.time + ((WaitForSeconds)c.routine.Current).seconds;
		}
	}
}
