// Stand-in for the Unity engine, a host program that is not rebuilt: the host's part, which Unity itself
// does and scripts never call: run a frame, start over, and run the coroutines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace UnityEngine {
	public static class Host {
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator steps;
			public int frame;
			public float wait;
		}
		static List<Routine> routines = new List<Routine> ();

		/// <summary>One frame of dt seconds: Start before the first Update, Update, OnGUI, coroutines, rigidbody
		/// motion and background loading; then the frame's keys and click are gone.</summary>
		public static void Frame (float dt = 0.02f) {
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += dt;
			Time.frameCount++;
			MonoBehaviour[] live = GameObject.all.ToArray ().SelectMany (go => go.components.OfType<MonoBehaviour> ()).ToArray ();
			foreach (MonoBehaviour m in live)
				if (Runs (m) && !m.started) {
					m.started = true;
					m.Call ("Start");
				}
			foreach (string message in new [] { "Update", "OnGUI" })
				foreach (MonoBehaviour m in live)
					if (Runs (m) && m.started)
						m.Call (message);
			foreach (Routine r in routines.ToArray ())
				if (!Runs (r.owner))
					routines.Remove (r);
				else if (r.frame < Time.frameCount && !Waits (r))
					Step (r);
			foreach (Rigidbody body in GameObject.all.Where (go => go.activeInHierarchy).SelectMany (go => go.components.OfType<Rigidbody> ()).ToArray ()) {
				body.velocity += Vector3.up * (-9.81f * Time.deltaTime);
				body.transform.position += body.velocity * Time.deltaTime;
			}
			foreach (AsyncOperation operation in Application.loading.ToArray ())
				operation.Advance ();
			Application.loading.RemoveAll (operation => operation.isDone);
			Input.keys.Clear ();
			GUI.clicked = null;
		}

		/// <summary>Frames of dt seconds for that long.</summary>
		public static void Run (float seconds, float dt = 0.02f) {
			for (float t = 0; t < seconds - dt / 2; t += dt)
				Frame (dt);
		}

		/// <summary>Starts over: no objects, coroutines or prefs, and every static of the engine back to its first value.</summary>
		public static void Reset () { Restart (typeof (Host).Assembly); }

		/// <summary>What a new start of the program does to the game's statics, the prefs kept: each goes back to
		/// its first value.</summary>
		public static void Restart (Assembly game) {
			foreach (Type type in game.GetTypes ()) {
				if (type.Name.StartsWith ("<") || type.ContainsGenericParameters)
					continue;
				foreach (FieldInfo f in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsLiteral && !f.IsInitOnly)
						f.SetValue (null, f.FieldType.IsValueType ? Activator.CreateInstance (f.FieldType) : null);
				if (type.TypeInitializer != null)
					Rerun (type.TypeInitializer);
			}
		}

		// Runs a static constructor again, which reflection alone runs only once.
		static void Rerun (ConstructorInfo initializer) {
			DynamicMethod call = new DynamicMethod ("Rerun", null, Type.EmptyTypes, typeof (Host).Module, true);
			ILGenerator il = call.GetILGenerator ();
			il.Emit (OpCodes.Call, initializer);
			il.Emit (OpCodes.Ret);
			call.Invoke (null, null);
		}

		static bool Runs (MonoBehaviour m) { return !m.gone && m.enabled && m.gameObject.activeInHierarchy; }

		static bool Waits (Routine r) {
			if (r.steps.Current is AsyncOperation operation)
				return !operation.isDone;
			return (r.wait -= Time.deltaTime) > 0;
		}

		internal static void Start (MonoBehaviour owner, IEnumerator steps) {
			Routine r = new Routine { owner = owner, steps = steps, frame = Time.frameCount };
			routines.Add (r);
			Step (r);
		}

		static void Step (Routine r) {
			if (!r.steps.MoveNext ())
				routines.Remove (r);
			else
				r.wait = r.steps.Current is WaitForSeconds w ? w.seconds : 0;
		}
	}
}
