using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Builds the objects the scripts look up, by the names they look up, as a scene holds them.</summary>
static class Scene {
	/// <summary>A new start: no objects, and every static of the engine and the game at its first value.</summary>
	public static void Fresh () {
		Host.Reset ();
		Host.Restart (typeof (RamboState).Assembly);
	}

	/// <summary>An object holding T, woken once set: each empty public field of T gets an object named after it.</summary>
	public static T Add<T> (string name, Action<T> set = null, GameObject parent = null) where T : Component, new() {
		GameObject go = new GameObject (name);
		go.SetActive (false);
		go.transform.parent = parent?.transform;
		T c = go.AddComponent<T> ();
		foreach (FieldInfo f in typeof (T).GetFields ().Where (f => f.GetValue (c) == null)) {
			if (f.FieldType == typeof (GameObject))
				f.SetValue (c, new GameObject (f.Name));
			else if (f.FieldType == typeof (Transform))
				f.SetValue (c, new GameObject (f.Name).transform);
			else if (f.FieldType.IsSubclassOf (typeof (Component)))
				f.SetValue (c, new GameObject (f.Name).AddComponent (f.FieldType));
			else if (f.FieldType.IsSubclassOf (typeof (UnityEngine.Object)))
				f.SetValue (c, Activator.CreateInstance (f.FieldType));
			if (f.GetValue (c) is UnityEngine.Object o)
				o.name = f.Name;
		}
		set?.Invoke (c);
		go.SetActive (true);
		return c;
	}

	public static T Find<T> (string name) where T : Component { return GameObject.Find (name).GetComponent<T> (); }
	public static string Label (string name) { return Find<dfLabel> (name).Text; }
	public static dfControl Button (string name) { return new GameObject (name).AddComponent<dfControl> (); }

	/// <summary>The names of the clips the object's AudioSource played.</summary>
	public static string Played (string name) { return string.Join (",", Find<AudioSource> (name).played.Select (c => c.name)); }

	/// <summary>"Cube", holding Control and its sound, with the levels' prefabs held out of the scene; Start is
	/// left to the test that wants it.</summary>
	public static Control Cube (bool start = false) {
		GameObject prefabs = new GameObject ("Prefabs");
		prefabs.SetActive (false);
		return Add<Control> ("Cube", c => {
			c.gameObject.AddComponent<AudioSource> ();
			c.enabled = start;
			c.text111.AddComponent<Text> ();
			c.quailvs = Enumerable.Range (1, 10).Select (i => new GameObject ("lv" + i)).ToArray ();
			foreach (GameObject lv in c.quailvs)
				lv.transform.parent = prefabs.transform;
		});
	}

	public static void Key () {
		Input.keys.Add (KeyCode.Escape);
		Host.Frame ();
	}
}
