// Stand-in for the Unity engine, a host program that is not rebuilt: its static services as the scripts
// call them. Fields marked "host" are what the host sets or records; scripts never touch them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float timeScale = 1;
		/// <summary>The last frame's time, times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class Random {
		static System.Random random = new System.Random ();
		/// <summary>A float from min to max, both included.</summary>
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
		/// <summary>An int from min up to max, max excluded.</summary>
		public static int Range (int min, int max) { return max > min ? random.Next (min, max) : min; }
	}

	public static class Input {
		/// <summary>Host: the keys pressed this frame; GetKey, GetKeyDown and GetKeyUp all see them.</summary>
		public static HashSet<KeyCode> keys = new HashSet<KeyCode> ();
		/// <summary>Host: the fingers on the screen.</summary>
		public static List<Touch> touches = new List<Touch> ();
		/// <summary>Host: where the mouse is.</summary>
		public static Vector3 mousePosition;

		public static bool GetKey (KeyCode key) { return keys.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return keys.Contains (key); }
		public static bool GetKeyUp (KeyCode key) { return keys.Contains (key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch (int index) { return touches [index]; }
	}

	public static class Application {
		public static string loadedLevelName;
		/// <summary>Host: the last URL opened, and whether the game quit.</summary>
		public static string openedURL;
		public static bool hasQuit;
		internal static List<AsyncOperation> loading = new List<AsyncOperation> ();

		/// <summary>Records the scene; the objects stay, and the host builds the next scene's objects.</summary>
		public static void LoadLevel (string name) { loadedLevelName = name; }
		public static AsyncOperation LoadLevelAsync (string name) {
			AsyncOperation operation = new AsyncOperation { level = name };
			loading.Add (operation);
			return operation;
		}
		public static void Quit () { hasQuit = true; }
		public static void OpenURL (string url) { openedURL = url; }
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();
		/// <summary>Host: what the last Save wrote to disk.</summary>
		public static Dictionary<string, object> saved = new Dictionary<string, object> ();

		static T Get<T> (string key, T defaultValue) { return prefs.TryGetValue (key, out object value) && value is T t ? t : defaultValue; }
		public static int GetInt (string key, int defaultValue = 0) { return Get (key, defaultValue); }
		public static float GetFloat (string key, float defaultValue = 0) { return Get (key, defaultValue); }
		public static string GetString (string key, string defaultValue = "") { return Get (key, defaultValue); }
		public static void SetInt (string key, int value) { prefs [key] = value; }
		public static void SetFloat (string key, float value) { prefs [key] = value; }
		public static void SetString (string key, string value) { prefs [key] = value; }
		public static void Save () { saved = new Dictionary<string, object> (prefs); }
	}

	public static class Screen {
		public static int width { get; private set; } = 800;
		public static int height { get; private set; } = 480;
		public static int sleepTimeout;
		public static void SetResolution (int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	public static class GUI {
		/// <summary>Host: the label of the button clicked this frame.</summary>
		public static string clicked;
		public static bool Button (Rect position, string text) { return text == clicked; }
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public class Camera : Behaviour {
		public float farClipPlane = 1000;
		public static Camera main { get { return GameObject.all.Where (go => go.activeInHierarchy).Select (go => go.GetComponent<Camera> ()).FirstOrDefault (c => c is not null); } }

		/// <summary>A plain projection: the screen's centre straight ahead, one screen height across at depth 1.</summary>
		public Vector3 ScreenToWorldPoint (Vector3 p) {
			return transform.position + new Vector3 ((p.x - Screen.width / 2f) / Screen.height * p.z, (p.y - Screen.height / 2f) / Screen.height * p.z, p.z);
		}
	}

	public class Texture : Object { }
	public class AudioClip : Object { }

	public class Material : Object {
		Dictionary<int, Texture> textures = new Dictionary<int, Texture> ();
		public void SetTexture (int nameID, Texture value) { textures [nameID] = value; }
		public Texture GetTexture (int nameID) { return textures.TryGetValue (nameID, out Texture t) ? t : null; }
	}

	public class AudioSource : Behaviour {
		/// <summary>Host: every clip played, in order.</summary>
		public List<AudioClip> played { get; } = new List<AudioClip> ();
		public void PlayOneShot (AudioClip clip, float volumeScale = 1) {
			if (enabled)
				played.Add (clip);
		}
	}

	public class Light : Behaviour {
		public float intensity = 1;
	}

	public class LensFlare : Behaviour { }
	public class BoxCollider : Behaviour { }

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) { bools [name] = value; }
		public bool GetBool (string name) { return bools.TryGetValue (name, out bool b) && b; }
	}

	public class ParticleSystem : Component {
		public float duration = 1;
		public bool enableEmission = true;
		float startTime = Time.time;

		/// <summary>False once the duration has passed since it started, for it and, with children, each child system.</summary>
		public bool IsAlive (bool withChildren) { return Systems (withChildren).Any (p => Time.time - p.startTime < p.duration); }
		public void Play (bool withChildren) {
			foreach (ParticleSystem p in Systems (withChildren))
				p.startTime = Time.time;
		}
		ParticleSystem[] Systems (bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem> () : new [] { this }; }
	}

	/// <summary>Moves its object under gravity; a force acts for one physics step of 0.02 s.</summary>
	public class Rigidbody : Component {
		public float mass = 1;
		public Vector3 velocity;
		public void AddForce (float x, float y, float z) { velocity += new Vector3 (x, y, z) * (0.02f / mass); }
	}
}
