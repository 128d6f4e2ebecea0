// Stand-in for the Unity engine: only the members the scripts call. Nothing is drawn or heard;
// Engine.Run plays the frames the engine would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		/// <summary>
		/// Unity's Vector3 formats each component to a fixed number of decimals, while this one
		/// prints plain float text.
		/// </summary>
		public override string ToString () { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct Vector2 {
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Color {
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Object {
		/// <summary>
		/// The component is removed at once here, while Unity delays destruction until after the
		/// current Update loop.
		/// </summary>
		public static void Destroy (Component c) { c.gameObject.components.Remove(c); }
		public static T FindObjectOfType<T> () where T : Component {
			return GameObject.all.Select(g => g.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play () { isPlaying = true; }
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		public void Invoke (string methodName, float time) {
			Engine.invokes.Add(Tuple.Create(Time.frameCount + Engine.Frames(time), this, methodName));
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string name;
		public Transform transform;

		public GameObject (string name) {
			this.name = name;
			all.Add(this);
			transform = AddComponent<Transform>();
		}

		public static GameObject Find (string name) { return all.Find(g => g.name == name); }
		public T GetComponent<T> () where T : Component { return components.OfType<T>().FirstOrDefault(); }
		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		// Calls the named method, private or not, on each MonoBehaviour, with value where it takes one.
		public void SendMessage (string methodName, object value) {
			// A message that no script handles does nothing here, whereas Unity's default
			// SendMessage logs an error when there is no receiver.
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour>().ToList()) Engine.Call(m, methodName, value);
		}
	}

	public static class Random {
		static System.Random random = new System.Random();
		public static int Range (int min, int max) { return random.Next(min, max); }
	}

	public static class Application {
		public static string loadedLevelName;
		// Scenes are not loaded here: the name is kept and logged.
		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Debug.Log("LoadLevel " + name);
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Screen {
		public static bool fullScreen;
	}

	public static class Time {
		public static int frameCount;
		/// <summary>
		/// Fixed here; in Unity the engine sets it each frame.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	public static class Engine {
		internal static List<Tuple<int, MonoBehaviour, string>> invokes = new List<Tuple<int, MonoBehaviour, string>>();

		public static int Frames (float seconds) { return (int)Math.Round(seconds / Time.deltaTime); }

		// Forgets all objects and pending Invokes, as a scene change does.
		public static void Clear () {
			GameObject.all.Clear();
			invokes.Clear();
		}

		// Each frame: Start once for each enabled MonoBehaviour not yet started (also those added
		// meanwhile), else its Update; then each due Invoke.
		public static void Run (float seconds) {
			for (int n = Frames(seconds); n > 0; n--) {
				Time.frameCount++;
				var seen = new HashSet<MonoBehaviour>();
				List<MonoBehaviour> next;
				while ((next = GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(seen.Add).ToList()).Count > 0) {
					foreach (MonoBehaviour m in next) {
						if (!m.enabled) continue;
						Call(m, m.started ? "Update" : "Start", null);
						m.started = true;
					}
				}
				foreach (var invoke in invokes.Where(i => i.Item1 <= Time.frameCount).ToList()) {
					invokes.Remove(invoke);
					Call(invoke.Item2, invoke.Item3, null);
				}
			}
		}

		internal static void Call (MonoBehaviour m, string methodName, object value) {
			MethodInfo method = m.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(m, method.GetParameters().Length == 0 ? null : new[] { value });
		}
	}
}
