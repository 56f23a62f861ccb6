// Stand-in for the Unity engine: only the members that src/, the example and the tests call.
// No sound device or window here: sounds print a line, the screen keeps its settings.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
		public override string ToString() {
			return $"({x}, {y}, {z})";
		}
	}

	public class GameObject : Object {
		List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component {
			return (T)components.Find(c => c is T);
		}

		// Calls the method, private ones too, on each component that has it, as the engine does.
		public void SendMessage(string method, object value = null) {
			foreach(Component c in components) {
				MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if(m != null) m.Invoke(c, m.GetParameters().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public override string name { get { return gameObject.name; } }
		public Transform transform { get { return gameObject.GetComponent<Transform>(); } }
		public AudioSource audio { get { return gameObject.GetComponent<AudioSource>(); } }
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class MonoBehaviour : Component {
	}

	public class Camera : Component {
		/// <summary>
		/// Unity's Camera.main is a read-only property that finds the camera tagged MainCamera;
		/// here it is a plain field the host sets.
		/// </summary>
		public static Camera main;
	}

	public class AudioClip : Object {
	}

	public class Texture : Object {
	}

	public class Texture2D : Texture {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
			Debug.Log("Play " + clip.name);
		}

		public void Stop() {
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			Debug.Log("Play " + clip.name + " at " + position);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public static class Screen {
		public static int width, height;
		public static bool fullScreen;

		public static void SetResolution(int w, int h, bool full) {
			width = w; height = h; fullScreen = full;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue = 0) {
			return ints.TryGetValue(key, out int v) ? v : defaultValue;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll() {
			ints.Clear();
		}
	}

	public static class Time {
		/// <summary>
		/// A fixed 0.02 s per frame here, unlike Unity, where it varies with each frame's real
		/// duration.
		/// </summary>
		public const float deltaTime = 0.02f;
	}
}
