// Stand-in for Unity's animation, audio, rendering and terrain components (not Unity's code): nothing is drawn or heard; clips keep time, sounds print a line.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum PlayMode
	{
		StopAll = 4
	}

	public enum QueueMode
	{
		CompleteOthers = 0
	}

	public sealed class AnimationClip : Object
	{
		// Host: the clip's length in seconds (read-only in Unity); a blank clip lasts one second.
		public float length { get; set; } = 1f;
	}

	// One clip on an Animation: it plays from its time at its speed (scaled game time) until it reaches
	// its end (or 0 backwards), then stops and rewinds.
	public sealed class AnimationState
	{
		readonly Animation owner;
		internal bool playing;
		float baseTime;
		float stamp;
		float speedValue = 1f;
		readonly AnimationClip clip;

		internal AnimationState (Animation owner, AnimationClip clip)
		{
			this.owner = owner;
			this.clip = clip;
		}

		public float length { get { return clip.length; } }

		public float speed
		{
			get { return speedValue; }
			set
			{
				owner.Resolve ();
				baseTime = TimeAt (Time.time);
				stamp = Time.time;
				speedValue = value;
			}
		}

		public float time
		{
			get
			{
				owner.Resolve ();
				return TimeAt (Time.time);
			}
			set
			{
				owner.Resolve ();
				baseTime = value;
				stamp = Time.time;
			}
		}

		float TimeAt (float now)
		{
			return playing ? baseTime + (now - stamp) * speedValue : baseTime;
		}

		internal float EndTime
		{
			get
			{
				if (!playing)
					return float.NegativeInfinity;
				if (speedValue > 0f)
					return stamp + (length - baseTime) / speedValue;
				if (speedValue < 0f)
					return stamp + baseTime / -speedValue;
				return float.PositiveInfinity;
			}
		}

		internal void Begin (float at)
		{
			playing = true;
			stamp = at;
		}

		internal void End ()
		{
			playing = false;
			baseTime = 0f;
		}
	}

	// Legacy Animation: fades take no time; CrossFadeQueued waits until every playing clip has ended.
	public sealed class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		readonly List<AnimationState> queue = new List<AnimationState> ();
		AnimationClip defaultClip;

		// The default clip; unset: the first clip added, else a blank one-second clip.
		public AnimationClip clip
		{
			get
			{
				if (defaultClip == null)
					defaultClip = new AnimationClip { name = "clip" };
				return defaultClip;
			}
			set { defaultClip = value; }
		}

		// Host: registers a clip under a name, as Unity's AddClip.
		public void AddClip (AnimationClip clip, string newName)
		{
			if (defaultClip == null)
				defaultClip = clip;
			states[newName] = new AnimationState (this, clip);
		}

		AnimationState State (string name)
		{
			AnimationState s;
			if (!states.TryGetValue (name, out s)) {
				s = new AnimationState (this, new AnimationClip { name = name });
				states[name] = s;
			}
			return s;
		}

		public AnimationState this[string name] { get { return State (name); } }

		public bool isPlaying
		{
			get
			{
				Resolve ();
				foreach (AnimationState s in states.Values)
					if (s.playing)
						return true;
				return false;
			}
		}

		public bool IsPlaying (string name)
		{
			Resolve ();
			AnimationState s;
			return states.TryGetValue (name, out s) && s.playing;
		}

		// A clip already playing goes on from where it is; the others stop.
		public bool Play (string animation, PlayMode mode)
		{
			Resolve ();
			AnimationState s = State (animation);
			queue.Clear ();
			foreach (AnimationState other in states.Values)
				if (other != s && other.playing)
					other.End ();
			if (!s.playing)
				s.Begin (Time.time);
			return true;
		}

		public void CrossFade (string animation, float fadeLength, PlayMode mode)
		{
			Play (animation, mode);
		}

		public AnimationState CrossFadeQueued (string animation, float fadeLength, QueueMode queue)
		{
			Resolve ();
			AnimationState s = State (animation);
			bool any = false;
			foreach (AnimationState other in states.Values)
				any |= other.playing;
			if (any)
				this.queue.Add (s);
			else
				s.Begin (Time.time);
			return s;
		}

		// Plays the clip alongside the others.
		public void Blend (string animation, float targetWeight, float fadeLength)
		{
			Resolve ();
			AnimationState s = State (animation);
			if (!s.playing)
				s.Begin (Time.time);
		}

		public void Stop ()
		{
			queue.Clear ();
			foreach (AnimationState s in states.Values)
				s.End ();
		}

		// Brings the clips up to Time.time: ended clips stop, queued ones start when all others have ended.
		internal void Resolve ()
		{
			float now = Time.time;
			while (queue.Count > 0) {
				float end = float.NegativeInfinity;
				foreach (AnimationState s in states.Values)
					if (s.playing)
						end = Math.Max (end, s.EndTime);
				if (end > now)
					break;
				foreach (AnimationState s in states.Values)
					if (s.playing)
						s.End ();
				AnimationState next = queue[0];
				queue.RemoveAt (0);
				next.Begin (float.IsNegativeInfinity (end) ? now : end);
			}
			foreach (AnimationState s in states.Values)
				if (s.playing && s.EndTime <= now)
					s.End ();
		}
	}

	public class Animator : Behaviour
	{
		// Host/tests: the state last told to Play (null before any).
		public string playedState { get; private set; }

		public void Play (string stateName, int layer, float normalizedTime)
		{
			playedState = stateName;
		}
	}

	public class AudioClip : Object
	{
	}

	// Plays nothing: each sound prints "[audio] CLIP"; Stop of a playing source prints "[audio] CLIP stop".
	public sealed class AudioSource : Behaviour
	{
		bool playing;

		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float pitch { get; set; } = 1f;

		public void Play ()
		{
			playing = true;
			Console.WriteLine ("[audio] " + clip.name);
		}

		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("[audio] " + clip.name);
		}

		public void Stop ()
		{
			if (playing)
				Console.WriteLine ("[audio] " + clip.name + " stop");
			playing = false;
		}

		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Console.WriteLine ("[audio] " + clip.name);
		}
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
	}

	public class Texture : Object
	{
	}

	public sealed class Sprite : Object
	{
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	// material is materials[0]; a renderer starts with one blank material (the host sets more).
	public class Renderer : Component
	{
		Material[] mats;

		public Material material
		{
			get { return materials[0]; }
			set
			{
				if (mats == null || mats.Length == 0)
					mats = new Material[1];
				mats[0] = value;
			}
		}

		public Material[] materials
		{
			get
			{
				if (mats == null || mats.Length == 0)
					mats = new Material[] { new Material { name = "material" } };
				return (Material[])mats.Clone ();
			}
			set { mats = value; }
		}
	}

	public sealed class Light : Behaviour
	{
		public float intensity { get; set; } = 1f;
	}

	// A flat terrain at height 0: SampleHeight answers 0 wherever it is asked.
	public sealed class Terrain : Behaviour
	{
		public float basemapDistance { get; set; } = 1000f;
		public float detailObjectDistance { get; set; } = 80f;
		public bool drawTreesAndFoliage { get; set; } = true;
		public float treeBillboardDistance { get; set; } = 50f;
		public float treeDistance { get; set; } = 5000f;

		// The first enabled terrain on an active object, or null.
		public static Terrain activeTerrain
		{
			get
			{
				foreach (Object o in FindObjectsOfType (typeof (Terrain))) {
					Terrain t = (Terrain)o;
					if (t.enabled)
						return t;
				}
				return null;
			}
		}

		public float SampleHeight (Vector3 worldPosition)
		{
			return 0f;
		}
	}
}
