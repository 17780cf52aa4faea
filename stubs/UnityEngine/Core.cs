// Stand-in for the Unity engine's object model (not Unity's code): Object, GameObject, Component, Behaviour, MonoBehaviour, Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	// Marks engine bookkeeping that Object.Instantiate must not copy.
	[AttributeUsage (AttributeTargets.Field)]
	internal sealed class NoCopyAttribute : Attribute
	{
	}

	public class Object
	{
		[NoCopy] internal bool destroyed;
		[NoCopy] internal readonly int id = ++Engine.lastId;
		string ownName;

		public string name {
			get { return this is Component c ? c.go?.name : ownName; }
			set { if (this is Component c) c.go.name = value; else ownName = value; }
		}

		static bool Dead (Object o) => o is null || o.destroyed;

		public static bool operator == (Object x, Object y) => Dead (x) || Dead (y) ? Dead (x) && Dead (y) : ReferenceEquals (x, y);
		public static bool operator != (Object x, Object y) => !(x == y);
		public static implicit operator bool (Object exists) => !Dead (exists);
		public override bool Equals (object other) => other is Object o ? this == o : other is null && destroyed;
		public override int GetHashCode () => id;
		public override string ToString () => name;

		public static void Destroy (Object obj) => Destroy (obj, 0f);
		public static void Destroy (Object obj, float t)
		{
			if (!Dead (obj))
				Engine.ScheduleDestroy (obj, t);
		}

		// Active objects only; the array's element type is `type`, so `as AudioSource[]` works.
		public static Object[] FindObjectsOfType (Type type)
		{
			var found = new List<Object> ();
			foreach (var go in Engine.objects) {
				if (!go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType (go))
					found.Add (go);
				foreach (var c in go.components)
					if (type.IsInstanceOfType (c))
						found.Add (c);
			}
			var array = Array.CreateInstance (type, found.Count);
			for (int i = 0; i < found.Count; i++)
				array.SetValue (found [i], i);
			return (Object[]) array;
		}

		// Copies the original's object with its children and components; references into the copied tree point at the copies.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var root = original as GameObject ?? (original as Component)?.go;
			if (Dead (original) || Dead (root))
				throw new ArgumentException ("The Object you want to instantiate is null.");
			var map = new Dictionary<object, object> (ReferenceEqualityComparer.Instance);
			var pairs = new List<(Component, Component)> ();
			GameObject copy;
			Engine.cloning++;
			try {
				copy = CloneTree (root, null, map, pairs);
				foreach (var (from, to) in pairs)
					CopyFields (from, to, map);
			} finally {
				Engine.cloning--;
			}
			copy.name = root.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (!Engine.building && copy.activeInHierarchy)
				Engine.Activated (copy);
			return (Object) map [original];
		}

		static GameObject CloneTree (GameObject from, Transform parent, Dictionary<object, object> map, List<(Component, Component)> pairs)
		{
			var to = new GameObject (from.name);
			to.tag = from.tag;
			to.self = from.self;
			map [from] = to;
			foreach (var c in from.components) {
				var d = c is Transform ? to.transform : to.AddComponent (c.GetType ());
				map [c] = d;
				pairs.Add ((c, d));
			}
			if (parent != null) {
				to.transform.parentT = parent;
				parent.children.Add (to.transform);
			}
			foreach (var child in from.transform.children)
				CloneTree (child.go, to.transform, map, pairs);
			return to;
		}

		static void CopyFields (object from, object to, Dictionary<object, object> map)
		{
			const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
			// Every instance field is copied, including private fields, non-serialized fields and
			// dictionaries. Unity's Instantiate copies only serialized fields and leaves the rest
			// of the new script at its initial values.
			for (var t = from.GetType (); t != null && t != typeof (Object); t = t.BaseType)
				foreach (var f in t.GetFields (all))
					if (!f.IsDefined (typeof (NoCopyAttribute)))
						f.SetValue (to, Remap (f.GetValue (from), map));
		}

		// Objects of the copied tree map to their copies, other Objects stay; arrays, lists and dictionaries are
		// copied with their elements remapped, and so are the engine's own helper objects (e.g. animation states).
		static object Remap (object value, Dictionary<object, object> map)
		{
			if (value is null || value is string || value.GetType ().IsValueType)
				return value;
			if (map.TryGetValue (value, out var copy))
				return copy;
			if (value is Object)
				return value;
			var type = value.GetType ();
			if (value is Array array) {
				var a = (Array) array.Clone ();
				map [value] = a;
				for (int i = 0; i < a.Length; i++)
					a.SetValue (Remap (a.GetValue (i), map), i);
				return a;
			}
			if (type.IsGenericType && (type.GetGenericTypeDefinition () == typeof (List<>) || type.GetGenericTypeDefinition () == typeof (Dictionary<,>))) {
				var c = Activator.CreateInstance (type);
				map [value] = c;
				if (value is IDictionary d)
					foreach (DictionaryEntry e in d)
						((IDictionary) c).Add (Remap (e.Key, map), Remap (e.Value, map));
				else
					foreach (var e in (IList) value)
						((IList) c).Add (Remap (e, map));
				return c;
			}
			if (type.Assembly == typeof (Object).Assembly && !typeof (Delegate).IsAssignableFrom (type)) {
				var c = typeof (object).GetMethod ("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke (value, null);
				map [value] = c;
				CopyFields (value, c, map);
				return c;
			}
			return value;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool self = true;

		public string tag { get; set; } = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
			AddComponent (typeof (Transform));
		}

		public Transform transform => (Transform) components [0];
		public GameObject gameObject => this;
		public bool activeSelf => self;
		public bool activeInHierarchy => self && !destroyed && (transform.parentT is null || transform.parentT.go.activeInHierarchy);

		[Obsolete ("GameObject.active is obsolete. Use GameObject.SetActive(), GameObject.activeSelf or GameObject.activeInHierarchy.")]
		public bool active {
			get { return activeInHierarchy; }
			set { SetActive (value); }
		}

		/// <summary>
		/// A change sends no OnEnable or OnDisable, unlike Unity. It also prints an [active] line
		/// unless a scene is being built.
		/// </summary>
		public void SetActive (bool value)
		{
			if (self == value)
				return;
			bool was = activeInHierarchy;
			self = value;
			if (!Engine.building)
				Console.WriteLine ("[active] " + name + (value ? " on" : " off"));
			Engine.HierarchyChanged (this, was);
		}

		public T AddComponent<T> () where T : Component => (T) AddComponent (typeof (T));

		public Component AddComponent (Type componentType)
		{
			if (componentType == typeof (Transform) && components.Count > 0)
				return transform;
			var c = (Component) Activator.CreateInstance (componentType, true);
			c.go = this;
			components.Add (c);
			if (c is MonoBehaviour mb && !Engine.building && Engine.cloning == 0 && activeInHierarchy)
				Engine.Awake (mb);
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (var c in components)
				if (c is T t)
					return t;
			return default (T);
		}

		public void SendMessage (string methodName) => Engine.Send (this, methodName, false, null, false);
		public void SendMessage (string methodName, object value) => Engine.Send (this, methodName, true, value, false);
		public void BroadcastMessage (string methodName) => Engine.Send (this, methodName, false, null, true);

		/// <summary>
		/// Only the whole name is matched. Unity also reads a name containing slashes as a path
		/// through the hierarchy.
		/// </summary>
		public static GameObject Find (string name)
		{
			foreach (var go in Engine.objects)
				if (go.name == name && go.activeInHierarchy)
					return go;
			return null;
		}

		/// <summary>
		/// Any tag string is accepted, and an unknown tag gives null here (or an empty array
		/// below). Unity throws for a tag that is not defined in its tag manager.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (var go in Engine.objects)
				if (go.tag == tag && go.activeInHierarchy)
					return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.objects.FindAll (go => go.tag == tag && go.activeInHierarchy).ToArray ();
		}
	}

	public class Component : Object
	{
		[NoCopy] internal GameObject go;

		public GameObject gameObject => go;
		public Transform transform => go?.transform;

		public string tag {
			get { return go.tag; }
			set { go.tag = value; }
		}

		public T GetComponent<T> () => go.GetComponent<T> ();
		public void SendMessage (string methodName) => go.SendMessage (methodName);
		public void SendMessage (string methodName, object value) => go.SendMessage (methodName, value);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain flag: switching it sends no OnEnable or OnDisable, unlike Unity, which
		/// calls them on each change.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		[NoCopy] internal bool awoken, started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			if (destroyed || !go.activeInHierarchy) {
				Console.WriteLine ("[error] Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				return null;
			}
			var co = new Coroutine (this, routine);
			Engine.coroutines.Add (co);
			co.Advance ();
			return co;
		}

		public static void print (object message) => Debug.Log (message);
	}

	// Position and rotation combine with the parent's; localScale is kept, not combined.
	public class Transform : Component
	{
		[NoCopy] internal Transform parentT;
		[NoCopy] internal readonly List<Transform> children = new List<Transform> ();
		Vector3 localPos = new Vector3 (0, 0, 0);
		Quaternion localRot = Quaternion.identity;
		Vector3 localSc = new Vector3 (1, 1, 1);

		public Vector3 localPosition {
			get { return localPos; }
			set { localPos = value; }
		}

		public Quaternion localRotation {
			get { return localRot; }
			set { localRot = Rot.Norm (value); }
		}

		public Vector3 localScale {
			get { return localSc; }
			set { localSc = value; }
		}

		public Vector3 position {
			get { return parentT is null ? localPos : parentT.position + parentT.rotation * localPos; }
			set { localPos = parentT is null ? value : Rot.Inv (parentT.rotation) * (value - parentT.position); }
		}

		public Quaternion rotation {
			get { return parentT is null ? localRot : parentT.rotation * localRot; }
			set { localRot = parentT is null ? Rot.Norm (value) : Rot.Inv (parentT.rotation) * Rot.Norm (value); }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value.x, value.y, value.z); }
		}

		public Transform parent {
			get { return parentT; }
			set { SetParent (value, true); }
		}

		public void SetParent (Transform parent, bool worldPositionStays)
		{
			if (ReferenceEquals (parent, parentT))
				return;
			bool was = go.activeInHierarchy;
			var pos = position;
			var rot = rotation;
			parentT?.children.Remove (this);
			parentT = parent;
			parent?.children.Add (this);
			if (worldPositionStays) {
				position = pos;
				rotation = rot;
			}
			Engine.HierarchyChanged (go, was);
		}

		// In world space: the scripts only pass Space.World.
		public void Rotate (Vector3 eulers, Space relativeTo)
		{
			rotation = Quaternion.Euler (eulers.x, eulers.y, eulers.z) * rotation;
		}

		public void LookAt (Transform target)
		{
			var d = target.position - position;
			if (Vector3.Dot (d, d) > 1e-12f)
				rotation = Quaternion.LookRotation (d);
		}

		/// <summary>
		/// Scale is left out here. Unity's InverseTransformPoint also undoes the transform's scale.
		/// </summary>
		public Vector3 InverseTransformPoint (Vector3 position) => Rot.Inv (rotation) * (position - this.position);
	}

	// Quaternion helpers the object model needs beyond what the scripts use.
	internal static class Rot
	{
		internal static Quaternion Norm (Quaternion q)
		{
			float n = MathF.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return n < 1e-12f ? Quaternion.identity : new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}

		// Transform rotations are kept normalized, so the conjugate is the inverse.
		internal static Quaternion Inv (Quaternion q) => new Quaternion (-q.x, -q.y, -q.z, q.w);
	}
}
