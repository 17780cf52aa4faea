// Stand-in for the Unity engine's player loop (not Unity's code): the host-facing Engine, frames, messages, coroutines, destroys, scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static partial class Engine
	{
		public static Touch[] Touches;
		public static List<KeyCode> KeyUp = new List<KeyCode> ();
		public static string[] SceneNames;
		public static Action<int> SceneBuilder;
		public static bool QuitRequested;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<(Object obj, double due)> destroys = new List<(Object, double)> ();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation> ();
		internal static int pendingLevel = -1;
		internal static bool building;
		internal static int cloning;
		internal static int frame;
		internal static double clock, physicsTime;
		internal static int lastId;

		static partial void ResetValues ();

		public static IEnumerable<GameObject> Objects => objects.ToArray ();

		public static Component[] ComponentsOf (GameObject go) => go.components.ToArray ();

		public static void Step (float dt)
		{
			frame++;
			// dt is used in full however large it is, whereas Unity clamps deltaTime to
			// Time.maximumDeltaTime.
			Time.deltaTime = dt * Time.timeScale;
			clock += Time.deltaTime;
			Input.Set (Touches, KeyUp);
			StartScripts ();
			// Physics steps every 0.02 s of scaled time, as Unity's fixed step: once a frame at timeScale 1, never while paused.
			for (physicsTime += Time.deltaTime; physicsTime >= Physics.step - 1e-6; physicsTime -= Physics.step)
				Physics.Simulate ();
			foreach (var mb in Scripts ())
				if (Runs (mb))
					Message (mb, "Update");
			foreach (var co in coroutines.ToArray ())
				if (!co.done) {
					if (co.owner.destroyed || !co.owner.go.activeInHierarchy)
						co.Stop ();
					else if (co.Ready)
						co.Advance ();
				}
			coroutines.RemoveAll (co => co.done);
			foreach (var mb in Scripts ())
				if (Runs (mb))
					Message (mb, "LateUpdate");
			EndOfFrame ();
			Touches = null;
			KeyUp.Clear ();
			Input.Set (null, null);
		}

		// Destroys every object of the current scene at once, then builds scene `index` and awakes it.
		public static void LoadScene (int index)
		{
			DestroyAll ();
			Application.loadedLevel = index;
			Application.loadedLevelName = SceneNames != null && index >= 0 && index < SceneNames.Length ? SceneNames [index] : "";
			building = true;
			try {
				SceneBuilder?.Invoke (index);
			} finally {
				building = false;
			}
			foreach (var go in objects.ToArray ())
				if (go.activeInHierarchy)
					foreach (var c in go.components.ToArray ())
						if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed && go.activeInHierarchy)
							Awake (mb);
		}

		public static void Reset ()
		{
			DestroyAll ();
			frame = 0;
			clock = 0;
			physicsTime = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Touches = null;
			KeyUp.Clear ();
			Input.Set (null, null);
			QuitRequested = false;
			building = false;
			cloning = 0;
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
			Physics.gravity = new Vector3 (0, -9.81f, 0);
			ResetValues ();
		}

		static void DestroyAll ()
		{
			foreach (var go in objects.ToArray ())
				DestroyNow (go);
			objects.Clear ();
			foreach (var co in coroutines)
				co.done = true;
			coroutines.Clear ();
			destroys.Clear ();
			loads.Clear ();
			pendingLevel = -1;
			Physics.touching.Clear ();
		}

		static void StartScripts ()
		{
			for (bool again = true; again;) {
				again = false;
				foreach (var mb in Scripts ()) {
					if (mb.destroyed || !mb.go.activeInHierarchy)
						continue;
					if (!mb.awoken)
						Awake (mb);
					if (!mb.started && mb.enabled && !mb.destroyed && mb.go.activeInHierarchy) {
						mb.started = again = true;
						Message (mb, "Start");
					}
				}
			}
		}

		static void EndOfFrame ()
		{
			foreach (var op in loads.ToArray ()) {
				if (op.progress < 0.85f)
					op.progress = MathF.Min (0.9f, op.progress + 0.1f);
				else {
					op.progress = 1;
					op.isDone = true;
					loads.Remove (op);
					pendingLevel = op.level;
				}
			}
			foreach (var d in destroys.ToArray ())
				if (d.due <= clock + 1e-6) {
					destroys.Remove (d);
					DestroyNow (d.obj);
				}
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				LoadScene (level);
			}
		}

		static List<MonoBehaviour> Scripts ()
		{
			var list = new List<MonoBehaviour> ();
			foreach (var go in objects.ToArray ())
				foreach (var c in go.components)
					if (c is MonoBehaviour mb)
						list.Add (mb);
			return list;
		}

		static bool Runs (MonoBehaviour mb) => mb.started && mb.enabled && !mb.destroyed && mb.go.activeInHierarchy;

		/// <summary>
		/// Only Awake is sent. Unity calls OnEnable right after Awake for an enabled script, and no
		/// OnEnable is sent anywhere here.
		/// </summary>
		internal static void Awake (MonoBehaviour mb)
		{
			mb.awoken = true;
			Message (mb, "Awake");
		}

		// Awakes what became active (unless a scene is being built) and stops coroutines of what became inactive.
		internal static void HierarchyChanged (GameObject go, bool wasActive)
		{
			bool now = go.activeInHierarchy;
			if (now && !wasActive && !building)
				Activated (go);
			if (wasActive && !now)
				foreach (var co in coroutines)
					if (!co.done && (co.owner.destroyed || !co.owner.go.activeInHierarchy))
						co.Stop ();
		}

		internal static void Activated (GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (var c in go.components.ToArray ())
				if (c is MonoBehaviour mb && !mb.awoken && !mb.destroyed)
					Awake (mb);
			foreach (var child in go.transform.children.ToArray ())
				Activated (child.go);
		}

		internal static void ScheduleDestroy (Object obj, float t)
		{
			destroys.Add ((obj, clock + MathF.Max (0, t)));
		}

		/// <summary>
		/// No OnDestroy message is sent, whether for Destroy or for a scene change. Unity calls
		/// OnDestroy on each script of a destroyed object.
		/// </summary>
		internal static void DestroyNow (Object obj)
		{
			if (obj.destroyed)
				return;
			switch (obj) {
			case GameObject go:
				foreach (var child in go.transform.children.ToArray ())
					DestroyNow (child.go);
				go.destroyed = true;
				foreach (var c in go.components)
					c.destroyed = true;
				go.transform.parentT?.children.Remove (go.transform);
				objects.Remove (go);
				break;
			case Transform t:
				Console.WriteLine ("[error] Destroying the transform component is not allowed (" + t.name + ")");
				return;
			case Component c:
				c.destroyed = true;
				c.go.components.Remove (c);
				break;
			default:
				obj.destroyed = true;
				break;
			}
			foreach (var co in coroutines)
				if (co.owner.destroyed)
					co.Stop ();
		}

		// Messages: a method of that name with any access, declared on the script's class or a base.
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]> ();

		static MethodInfo[] Methods (Type type, string name)
		{
			if (methods.TryGetValue ((type, name), out var found))
				return found;
			var list = new List<MethodInfo> ();
			for (var t = type; t != null; t = t.BaseType)
				foreach (var m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters ().Length <= 1)
						list.Add (m);
			return methods [(type, name)] = list.ToArray ();
		}

		// Calls a message without argument if the script declares it (Awake, Start, Update, LateUpdate).
		internal static void Message (MonoBehaviour mb, string name)
		{
			foreach (var m in Methods (mb.GetType (), name))
				if (m.GetParameters ().Length == 0) {
					Run (mb, m, null);
					return;
				}
		}

		static void Run (MonoBehaviour mb, MethodInfo m, object[] args)
		{
			object result;
			try {
				result = m.Invoke (mb, BindingFlags.DoNotWrapExceptions, null, args, null);
			} catch (Exception e) {
				Fail (e, mb.GetType ().Name + "." + m.Name);
				return;
			}
			if (result is IEnumerator routine)
				mb.StartCoroutine (routine);
		}

		// A script's exception is logged and the frame goes on, as in Unity.
		internal static void Fail (Exception e, string where)
		{
			Console.WriteLine ("[error] " + e.GetType ().Name + ": " + e.Message + " (in " + where + ")");
		}

		// Delivers a message to one script; false when the script has no method of that name.
		internal static bool Dispatch (MonoBehaviour mb, string name, bool hasArg, object arg)
		{
			MethodInfo none = null, one = null;
			foreach (var m in Methods (mb.GetType (), name)) {
				if (m.GetParameters ().Length == 0)
					none ??= m;
				else
					one ??= m;
			}
			if (one != null && (hasArg || none == null)) {
				var type = one.GetParameters () [0].ParameterType;
				if (!hasArg)
					Console.WriteLine ("[error] Failed to call function " + name + " of class " + mb.GetType ().Name + ": it takes 1 parameter, none was sent");
				else if (arg is null ? type.IsValueType : !type.IsInstanceOfType (arg))
					Console.WriteLine ("[error] Failed to call function " + name + " of class " + mb.GetType ().Name + ": it takes " + type.Name + ", not " + (arg is null ? "null" : arg.GetType ().Name));
				else
					Run (mb, one, new[] { arg });
				return true;
			}
			if (none == null)
				return false;
			Run (mb, none, null);
			return true;
		}

		internal static void Send (GameObject go, string name, bool hasArg, object arg, bool broadcast)
		{
			if (!(go.activeInHierarchy && Deliver (go, name, hasArg, arg, broadcast)))
				Console.WriteLine ("[error] SendMessage " + name + " has no receiver!");
		}

		static bool Deliver (GameObject go, string name, bool hasArg, object arg, bool broadcast)
		{
			bool received = false;
			foreach (var c in go.components.ToArray ())
				if (c is MonoBehaviour mb && !mb.destroyed)
					received |= Dispatch (mb, name, hasArg, arg);
			if (broadcast)
				foreach (var child in go.transform.children.ToArray ())
					if (child.go.activeInHierarchy)
						received |= Deliver (child.go, name, hasArg, arg, true);
			return received;
		}
	}
}
