// Stand-in for Unity's coroutines, clock, input, application, log, screen and camera (not Unity's code).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation : YieldInstruction
	{
		internal int level;

		public bool isDone { get; internal set; }
		public float progress { get; internal set; }
	}

	// A running coroutine: a stack of iterators (a yielded IEnumerator runs as a sub-coroutine) and what it waits for.
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly Stack<IEnumerator> stack = new Stack<IEnumerator> ();
		internal bool done;
		object waiting;
		int since;
		double until;

		internal Coroutine (MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			stack.Push (routine);
		}

		internal bool Ready {
			get {
				if (Engine.frame <= since)
					return false;
				switch (waiting) {
				case WaitForSeconds _: return Engine.clock >= until - 1e-6;
				case Coroutine c: return c.done;
				case AsyncOperation a: return a.isDone;
				default: return true;
				}
			}
		}

		internal void Stop () => done = true;

		// Whatever waits for this coroutine goes on at once, in the same frame.
		void Finish ()
		{
			done = true;
			foreach (var co in Engine.coroutines.ToArray ())
				if (!co.done && co.waiting == this && co.Ready)
					co.Advance ();
		}

		// Runs the coroutine to its next yield.
		internal void Advance ()
		{
			while (!done) {
				var top = stack.Peek ();
				bool more;
				try {
					more = top.MoveNext ();
				} catch (Exception e) {
					Engine.Fail (e, owner.GetType ().Name + " coroutine");
					done = true;
					return;
				}
				if (!more) {
					stack.Pop ();
					if (stack.Count == 0)
						Finish ();
					continue;
				}
				if (top.Current is IEnumerator sub) {
					stack.Push (sub);
					continue;
				}
				waiting = top.Current;
				since = Engine.frame;
				if (waiting is WaitForSeconds w)
					until = Engine.clock + w.seconds;
				return;
			}
		}
	}

	public class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time => (float) Engine.clock;
		public static float timeScale { get; set; } = 1;
	}

	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4
	}

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	// What the host set for the current frame (Engine.Touches, Engine.KeyUp).
	public class Input
	{
		static Touch[] current = new Touch[0];
		static readonly List<KeyCode> keysUp = new List<KeyCode> ();

		public static Touch[] touches => (Touch[]) current.Clone ();
		public static int touchCount => current.Length;
		public static Touch GetTouch (int index) => current [index];
		public static bool GetKeyUp (KeyCode key) => keysUp.Contains (key);

		internal static void Set (Touch[] touches, List<KeyCode> keys)
		{
			current = touches == null ? new Touch[0] : (Touch[]) touches.Clone ();
			keysUp.Clear ();
			if (keys != null)
				keysUp.AddRange (keys);
		}
	}

	public enum NetworkReachability
	{
		NotReachable = 0,
		ReachableViaCarrierDataNetwork = 1,
		ReachableViaLocalAreaNetwork = 2
	}

	public sealed class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>
		/// Any available network reads as a local area network, so ReachableViaCarrierDataNetwork
		/// never comes back here, unlike Unity.
		/// </summary>
		public static NetworkReachability internetReachability {
			get {
				return NetworkInterface.GetIsNetworkAvailable () ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
			}
		}

		// The scene swap happens at the end of the frame.
		public static void LoadLevel (string name)
		{
			int index = Engine.SceneNames == null ? -1 : Array.IndexOf (Engine.SceneNames, name);
			if (index < 0)
				Console.WriteLine ("[error] Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				Engine.pendingLevel = index;
		}

		// progress rises 0.1 a frame to 0.9; the frame after, isDone and the scene swap at its end.
		public static AsyncOperation LoadLevelAsync (int index)
		{
			var op = new AsyncOperation { level = index };
			if (Engine.SceneNames == null || index < 0 || index >= Engine.SceneNames.Length) {
				Console.WriteLine ("[error] Level " + index + " couldn't be loaded because it has not been added to the build settings.");
				op.isDone = true;
			} else
				Engine.loads.Add (op);
			return op;
		}

		/// <summary>
		/// Only a line is printed and nothing is opened, unlike Unity, which hands the address to
		/// the system.
		/// </summary>
		public static void OpenURL (string url) => Console.WriteLine ("[url] " + url);

		/// <summary>
		/// The player keeps running: the flag is left for the host to read, whereas Unity shuts the
		/// player down.
		/// </summary>
		public static void Quit ()
		{
			Console.WriteLine ("[quit]");
			Engine.QuitRequested = true;
		}
	}

	public sealed class Debug
	{
		public static void Log (object message) => Console.WriteLine ("[log] " + message);
		public static void LogError (object message) => Console.WriteLine ("[error] " + message);
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public sealed class Screen
	{
		/// <summary>
		/// These sizes are fixed, unlike Unity, which reports the real screen size; the camera
		/// projection above relies on them.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public enum Space
	{
		World = 0
	}

	public struct LayerMask
	{
		int m_Mask;

		public static implicit operator int (LayerMask mask) => mask.m_Mask;
		public static implicit operator LayerMask (int intVal) => new LayerMask { m_Mask = intVal };
	}

	// Draws nothing; its projection maps world points to a Screen.width x Screen.height screen and back.
	public sealed class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5;

		public static Camera main {
			get {
				foreach (var go in Engine.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy)
						foreach (var c in go.components)
							if (c is Camera cam && cam.enabled)
								return cam;
				return null;
			}
		}

		float Aspect => (float) Screen.width / Screen.height;
		float TanHalf => MathF.Tan (fieldOfView * MathF.PI / 360f);

		public Ray ScreenPointToRay (Vector3 position)
		{
			float nx = 2f * position.x / Screen.width - 1f, ny = 2f * position.y / Screen.height - 1f;
			var rot = transform.rotation;
			if (orthographic)
				return new Ray (transform.position + rot * new Vector3 (nx * orthographicSize * Aspect, ny * orthographicSize, 0), rot * new Vector3 (0, 0, 1));
			return new Ray (transform.position, rot * new Vector3 (nx * TanHalf * Aspect, ny * TanHalf, 1));
		}

		// Host: the screen point of a world point (z = its depth in front of the camera).
		public Vector3 WorldToScreenPoint (Vector3 position)
		{
			var p = Rot.Inv (transform.rotation) * (position - transform.position);
			float sx = orthographic ? orthographicSize * Aspect : p.z * TanHalf * Aspect;
			float sy = orthographic ? orthographicSize : p.z * TanHalf;
			return new Vector3 ((p.x / sx + 1f) * Screen.width / 2f, (p.y / sy + 1f) * Screen.height / 2f, p.z);
		}
	}
}
