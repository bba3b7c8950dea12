// Stand-in for the Unity engine, a host program that is not rebuilt: Unity 4's objects, components and
// transforms as the scripts call them, with Unity's own order of calls (see Host.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }
		internal virtual bool gone { get { return destroyed; } }

		/// <summary>
		/// Destroys at once and sends no OnDisable or OnDestroy, whereas Unity defers destruction
		/// to the end of the frame and sends those messages.
		/// </summary>
		public static void Destroy (Object obj) {
			if (obj is GameObject go) {
				foreach (Transform child in go.transform.children.ToArray ())
					Destroy (child.gameObject);
				go.transform.parent = null;
				GameObject.all.Remove (go);
			} else if (obj is Component c)
				c.gameObject.components.Remove (c);
			obj.destroyed = true;
		}

		/// <summary>A copy of the object, its public fields, components and children, as the scene shows it. A field
		/// or array element that points into the original's hierarchy points at its counterpart in the copy.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied here, and anything else fails this cast; Unity also
			// accepts a component and copies its whole object.
			GameObject source = (GameObject)original;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy (source, null, copies);
			foreach (KeyValuePair<Object, Object> pair in copies)
				if (pair.Key is Component c && c is not Transform)
					foreach (FieldInfo f in c.GetType ().GetFields (BindingFlags.Public | BindingFlags.Instance))
						f.SetValue (pair.Value, Counterpart (f.GetValue (c), copies));
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive (source.activeSelf);
			return copy;
		}

		// Copies the hierarchy, noting each copied object, transform and component under its original.
		static GameObject Copy (GameObject source, Transform parent, Dictionary<Object, Object> copies) {
			GameObject go = new GameObject (source.name);
			go.activeSelf = parent is not null && source.activeSelf;
			go.transform.parent = parent;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localEulerAngles = source.transform.localEulerAngles;
			copies [source] = go;
			copies [source.transform] = go.transform;
			foreach (Component c in source.components)
				copies [c] = go.Attach ((Component)Activator.CreateInstance (c.GetType ()));
			foreach (Transform child in source.transform.children)
				Copy (child.gameObject, go.transform, copies);
			return go;
		}

		static object Counterpart (object value, Dictionary<Object, Object> copies) {
			if (value is Object o && copies.TryGetValue (o, out Object copy))
				return copy;
			if (value is Object[] array) {
				Array elements = (Array)array.Clone ();
				for (int i = 0; i < elements.Length; i++)
					elements.SetValue (Counterpart (elements.GetValue (i), copies), i);
				return elements;
			}
			return value;
		}

		public static bool operator == (Object a, Object b) {
			bool aNull = a is null || a.gone, bNull = b is null || b.gone;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object obj) { return obj != null; }
		public override bool Equals (object other) { return ReferenceEquals (this, other); }
		public override int GetHashCode () { return base.GetHashCode (); }
	}

	public sealed class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();

		public Transform transform { get; private set; }
		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy {
			get { return activeSelf && !gone && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			all.Add (this);
		}

		/// <summary>The first active object of that name, or null.</summary>
		public static GameObject Find (string name) {
			// The name is compared whole, while Unity also accepts a path with '/' between parent
			// and child names.
			return all.FirstOrDefault (go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>
		/// Deactivating sends no OnDisable here, unlike Unity, which sends it to each behaviour
		/// that leaves the active hierarchy.
		/// </summary>
		public void SetActive (bool value) {
			bool was = activeInHierarchy;
			activeSelf = value;
			if (!was && activeInHierarchy)
				Wake ();
		}

		// Awake (once) and OnEnable for every behaviour that has just become active.
		void Wake () {
			foreach (MonoBehaviour m in components.OfType<MonoBehaviour> ().ToArray ())
				m.Enable ();
			foreach (Transform child in transform.children.ToArray ())
				if (child.gameObject.activeSelf)
					child.gameObject.Wake ();
		}

		internal Component Attach (Component c) {
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		/// <summary>Adds the component, and first each type its [RequireComponent] names that is missing.</summary>
		public T AddComponent<T> () where T : Component, new() { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type) {
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (r.type.IsInstanceOfType))
					AddComponent (r.type);
			Component c = Attach ((Component)Activator.CreateInstance (type));
			if (activeInHierarchy && c is MonoBehaviour m)
				m.Enable ();
			return c;
		}

		public T GetComponent<T> () where T : Component { return components.OfType<T> ().FirstOrDefault (); }

		internal void Collect<T> (List<T> found) {
			if (!activeInHierarchy)
				return;
			found.AddRange (components.OfType<T> ());
			foreach (Transform child in transform.children)
				child.gameObject.Collect (found);
		}
	}

	public class Component : Object {
		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		internal override bool gone { get { return destroyed || gameObject.gone; } }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem> (); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

		/// <summary>This object's and its active children's components of that type.</summary>
		public T[] GetComponentsInChildren<T> () where T : Component {
			List<T> found = new List<T> ();
			gameObject.Collect (found);
			return found.ToArray ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		public void StartCoroutine (string methodName) {
			StartCoroutine ((IEnumerator)Method (methodName).Invoke (this, null));
		}

		/// <summary>Runs the routine to its first yield now; the host's frames run the rest.</summary>
		public void StartCoroutine (IEnumerator routine) { Host.Start (this, routine); }

		internal void Enable () {
			if (!awoken) {
				awoken = true;
				Call ("Awake");
			}
			if (enabled)
				Call ("OnEnable");
		}

		internal void Call (string message) {
			// An exception thrown by a message escapes to the caller here, whereas Unity logs it
			// and goes on with the frame.
			Method (message)?.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		MethodInfo Method (string name) {
			for (Type t = GetType (); t != typeof (MonoBehaviour); t = t.BaseType) {
				MethodInfo m = t.GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, Type.EmptyTypes);
				if (m != null)
					return m;
			}
			return null;
		}
	}

	public enum Space { World, Self }

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition, localEulerAngles;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position, e = eulerAngles;
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
				position = p;
				eulerAngles = e;
			}
		}
		public int childCount { get { return children.Count; } }

		public Vector3 position {
			// The parent's position is simply added, ignoring the parent's rotation and scale that
			// Unity applies; eulerAngles below likewise add angles instead of composing rotations.
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}
		public Vector3 eulerAngles {
			get { return parentTransform is null ? localEulerAngles : parentTransform.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parentTransform is null ? value : value - parentTransform.eulerAngles; }
		}
		public Quaternion rotation {
			get { return new Quaternion { eulerAngles = eulerAngles }; }
			set { eulerAngles = value.eulerAngles; }
		}

		public void Rotate (Vector3 eulers) { localEulerAngles += eulers; }
		public void Rotate (float x, float y, float z) { Rotate (new Vector3 (x, y, z)); }

		public void Translate (Vector3 translation, Space relativeTo) {
			Vector3 e = eulerAngles;
			if (relativeTo == Space.Self)
				translation = Turn (Turn (Turn (translation, Vector3.forward, e.z), new Vector3 (1, 0, 0), e.x), Vector3.up, e.y);
			position += translation;
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle) {
			position = point + Turn (position - point, axis, angle);
			localEulerAngles += axis * angle;
		}

		public void LookAt (Vector3 worldPosition) {
			Vector3 d = worldPosition - position;
			eulerAngles = new Vector3 ((float)(Math.Atan2 (-d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI), (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI), 0);
		}

		// v turned by angle degrees about axis (Rodrigues' formula).
		static Vector3 Turn (Vector3 v, Vector3 axis, float angle) {
			Vector3 k = axis * (1 / axis.magnitude);
			double a = angle * Math.PI / 180, cos = Math.Cos (a), sin = Math.Sin (a);
			Vector3 cross = new Vector3 (k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
			float dot = k.x * v.x + k.y * v.y + k.z * v.z;
			return v * (float)cos + cross * (float)sin + k * (float)(dot * (1 - cos));
		}
	}
}
