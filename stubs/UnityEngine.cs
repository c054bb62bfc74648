// Stand-in for the Unity engine (it can't be had here): objects, components, scene loading and the
// frame loop, with only the members that src/ calls. Engine at the bottom is the host side that
// example/ drives. There is no physics, drawing or sound output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SocialPlatforms { }
namespace UnityEngine.SceneManagement { }

namespace UnityEngine {

	public class Object {

		internal bool destroyed;

		public virtual string name { get; set; }

		// false once the object is destroyed, as `!Instance` expects
		public static implicit operator bool (Object o) {
			return (object)o != null && !o.destroyed;
		}

		// Copies the object with its components' field values and its children; references to
		// parts of the original point to the same parts of the copy.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			var copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy ((GameObject)original, null, copies);
			foreach (Component c in copies.Values.OfType<Component> ())
				for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (f.GetValue (c) is Object o && copies.TryGetValue (o, out Object part))
							f.SetValue (c, part);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Wake ();
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent, Dictionary<Object, Object> copies) {
			var copy = new GameObject (original.name) { tag = original.tag, activeSelf = original.activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.rotation = original.transform.rotation;
			copies[original] = copy;
			copies[original.transform] = copy.transform;
			foreach (Component c in original.components.Skip (1)) {
				var part = (Component)c.MemberwiseClone ();
				part.gameObject = copy;
				part.awoken = part.started = false;
				copy.components.Add (part);
				copies[c] = part;
			}
			foreach (Transform child in original.transform)
				Copy (child.gameObject, copy.transform, copies);
			return copy;
		}

		// Carried out at the end of the frame.
		public static void Destroy (Object obj) {
			Engine.Doomed.Add (obj);
		}

		// The root object survives scene loads.
		public static void DontDestroyOnLoad (Object obj) {
			Transform t = obj is Component c ? c.transform : ((GameObject)obj).transform;
			while (t.parent != null)
				t = t.parent;
			t.gameObject.kept = true;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object {

		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		public string tag = "Untagged";

		public GameObject (string name) {
			this.name = name;
			components.Add (new Transform { gameObject = this });
			Engine.Objects.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public bool activeSelf { get; internal set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			activeSelf = value;
			if (value)
				Engine.Wake ();
		}

		public T AddComponent<T> () where T : Component, new () {
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		// Itself and its active descendants.
		public T[] GetComponentsInChildren<T> () {
			if (!activeInHierarchy)
				return new T[0];
			return GetComponents<T> ().Concat (transform.children.SelectMany (t => t.gameObject.GetComponentsInChildren<T> ())).ToArray ();
		}

		// Itself first, then upwards.
		public T GetComponentInParent<T> () {
			for (Transform t = transform; t != null; t = t.parent)
				if (t.GetComponent<T> () is T c)
					return c;
			return default (T);
		}

		// Calls the method on each of the object's scripts that has it.
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) {
			int received = components.OfType<MonoBehaviour> ().ToArray ().Count (c => Engine.Call (c, methodName, value));
			if (received == 0 && options == SendMessageOptions.RequireReceiver)
				Console.WriteLine ("SendMessage " + methodName + " has no receiver on " + name);
		}

		// Active objects only; "A/B" is an object B whose parent is A. The first match in creation
		// order.
		public static GameObject Find (string name) {
			string[] names = name.Split ('/');
			return Engine.Objects.FirstOrDefault (g => g.activeInHierarchy && Named (g.transform, names, names.Length - 1));
		}

		static bool Named (Transform t, string[] names, int i) {
			return t.name == names[i] && (i == 0 || t.parent != null && Named (t.parent, names, i - 1));
		}
	}

	public class Component : Object {

		internal bool awoken, started;

		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
		public T[] GetComponentsInChildren<T> () { return gameObject.GetComponentsInChildren<T> (); }
		public T GetComponentInParent<T> () { return gameObject.GetComponentInParent<T> (); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	// The world position is the parent's position plus the local one; rotation is about z only.
	public class Transform : Component, IEnumerable {

		internal readonly List<Transform> children = new List<Transform> ();
		internal Vector3 localPosition;
		Transform parent_Transform;

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		// Setting it keeps the world position.
		public Transform parent {
			get { return parent_Transform; }
			set {
				Vector3 world = position;
				parent_Transform?.children.Remove (this);
				parent_Transform = value;
				value?.children.Add (this);
				position = world;
			}
		}

		public Vector3 eulerAngles {
			get { return new Vector3 (0, 0, ((float)(2 * Math.Atan2 (rotation.z, rotation.w) * 180 / Math.PI) + 360) % 360); }
			set { rotation = Quaternion.AngleAxis (value.z, Vector3.forward); }
		}

		public void Translate (Vector3 translation) {
			position = position + translation;
		}

		public IEnumerator GetEnumerator () {
			return children.ToArray ().GetEnumerator ();
		}
	}

	// What Unity's player loop does; example/ calls it.
	public static class Engine {

		internal static readonly List<GameObject> Objects = new List<GameObject> ();
		internal static readonly List<Object> Doomed = new List<Object> ();
		internal static bool Load_Pending;

		// Builds scene 0.
		public static Action Scene_0;

		// Loads scene 0 anew; objects kept by DontDestroyOnLoad stay.
		public static void Load () {
			foreach (GameObject g in Objects.Where (g => g.transform.parent == null && !g.kept).ToArray ())
				Remove (g);
			Scene_0 ();
			Wake ();
		}

		// One frame: Start, Update, then the end-of-frame destroys and scene load.
		public static void Frame () {
			MonoBehaviour[] live = Running ();
			foreach (MonoBehaviour b in live.Where (b => !b.started)) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (MonoBehaviour b in live.Intersect (Running ()))
				Call (b, "Update");
			foreach (Object o in Doomed.ToArray ())
				if (o is GameObject g)
					Remove (g);
				else if (o is Component c) {
					c.destroyed = true;
					c.gameObject.components.Remove (c);
				}
			Doomed.Clear ();
			if (Load_Pending) {
				Load_Pending = false;
				Load ();
			}
			Input.frame++;
			Time.time += Time.deltaTime;
		}

		// The touch goes down or up before the next frame.
		public static void Touch (bool down) {
			if (down)
				Input.down_Frame = Input.frame;
			else
				Input.up_Frame = Input.frame;
		}

		static MonoBehaviour[] Running () {
			return Objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (b => b.enabled).ToArray ();
		}

		// Awake for the scripts of active objects that have not had it.
		internal static void Wake () {
			foreach (MonoBehaviour b in Objects.Where (g => g.activeInHierarchy).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToArray ())
				if (!b.awoken) {
					b.awoken = true;
					Call (b, "Awake");
				}
		}

		// Calls the method if the script has it; an exception is printed, as Unity's console does.
		internal static bool Call (Component c, string method, object value = null) {
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try {
				m.Invoke (c, m.GetParameters ().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Console.WriteLine (c.GetType ().Name + "." + method + ": " + e.InnerException.Message);
			}
			return true;
		}

		static void Remove (GameObject g) {
			foreach (Transform child in g.transform)
				Remove (child.gameObject);
			g.destroyed = true;
			g.components.ForEach (c => c.destroyed = true);
			g.transform.parent?.children.Remove (g.transform);
			Objects.Remove (g);
		}
	}
}
