using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game as a fresh install (engine, saved values and the scripts' static state
/// cleared) at the menu, and plays it by the example's typed commands; the engine's lines are kept.
/// </summary>
public abstract class GameTest : IDisposable {

	readonly TextWriter console = Console.Out;
	protected readonly StringWriter Out = new StringWriter ();

	protected GameTest () {
		Console.SetOut (Out);
		Engine.Reset ();
		foreach (Type type in typeof (GUIscript2).Assembly.GetTypes ()) {
			foreach (FieldInfo f in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
				if (!f.IsInitOnly && !f.IsLiteral && !type.IsGenericTypeDefinition
					&& (f.FieldType.IsValueType || f.FieldType == typeof (string) || typeof (UnityEngine.Object).IsAssignableFrom (f.FieldType))) {
					f.SetValue (null, f.FieldType.IsValueType ? Activator.CreateInstance (f.FieldType) : null);
				}
			}
		}
		GoogleIAB.items.Clear ();
	}

	/// <summary>Sets saved values as an earlier run would have left them, then starts at the menu.</summary>
	protected void Start (params (string key, object value)[] prefs) {
		foreach (var (key, value) in prefs) {
			if (value is int) PlayerPrefs.SetInt (key, (int)value);
			else PlayerPrefs.SetString (key, (string)value);
		}
		Host.Start ();
	}

	protected void Run (params string[] lines) {
		foreach (string line in lines) {
			Host.Run (line);
		}
	}

	protected static GameObject Find (string name) {
		GameObject go = Host.Find (name);
		Assert.True (go != null, "no object " + name);
		return go;
	}

	protected static T Get<T> (string name) where T : Component {
		return Find (name).GetComponent<T> ();
	}

	protected static bool Active (string name) {
		return Find (name).activeInHierarchy;
	}

	/// <summary>The name of the sprite an Image shows, null for none.</summary>
	protected static string Sprite (string name) {
		Sprite sprite = Get<UnityEngine.UI.Image> (name).sprite;
		return sprite == null ? null : sprite.name;
	}

	protected static int Gold { get { return PlayerPrefs.GetInt ("SaveTotalScore"); } }

	protected string Lines { get { return Out.ToString (); } }

	public void Dispose () {
		Console.SetOut (console);
	}
}
