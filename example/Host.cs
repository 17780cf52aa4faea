/*
 * Drives the game with no window: Start gives Engine the scene names and the builder, loads scene
 * 0 and advances one frame. Run then takes one text line at a time, splits it into words, skips
 * blank lines and lines starting with '#', and passes the lowercased first word to Execute. Any
 * exception is printed rather than thrown. Commands that find their target feed input through
 * Engine (a message, a touch, pointer calls, a key or a position) and then advance one Frame, so
 * the next command sees the result. Target resolves names through Find, while show and scene only
 * print state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The host's part of a player: starts the game at the menu and runs typed commands, each a line.
/// </summary>
public static class Host {

	/// <summary>
	/// The fixed step in seconds: wait divides by it, so "wait 1" runs Math.Round(1 / 0.02) = 50
	/// steps.
	/// </summary>
	public const float Frame = 0.02f;

	public static void Start (string prefsFile = null) {
		Engine.SceneNames = new [] { "menu", "tutorial", "level1", "level2", "level3", "level4", "level5" };
		Engine.SceneBuilder = Scenes.Build;
		if (prefsFile != null) {
			Engine.PrefsFile = prefsFile;
		}
		Engine.LoadScene (0);
		Engine.Step (Frame);
	}

	/// <summary>An object by name, inactive ones too; an active one comes first.</summary>
	public static GameObject Find (string name) {
		// Only the first inactive match is kept, so an active one later in the list still wins;
		// with no name match the result is null.
		GameObject inactive = null;
		foreach (GameObject go in Engine.Objects) {
			if (go.name != name) {
				continue;
			}
			if (go.activeInHierarchy) {
				return go;
			}
			if (inactive == null) {
				inactive = go;
			}
		}
		return inactive;
	}

	public static void Run (string commandLine) {
		// A null separator splits on any whitespace and RemoveEmptyEntries drops the gaps, so
		// "click  Main   Camera" gives three words.
		string[] words = commandLine.Trim ().Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith ("#")) {
			return;
		}
		try {
			// Only the command word is lowercased; object names keep their case because Find
			// compares them exactly.
			Execute (words[0].ToLowerInvariant (), words);
		} catch (Exception e) {
			Console.WriteLine ("[exception] " + e.GetType ().Name + ": " + e.Message);
		}
	}

	static void Execute (string command, string[] words) {
		GameObject go;
		int next;
		switch (command) {
		case "click":
			if (Target (words, 0, out go, out next)) {
				// For "click Button_Play", next equals words.Length, so OnClick is sent; a further
				// word picks the method, and any words after it join into its single argument,
				// typed by Arg.
				string method = next < words.Length ? words[next] : "OnClick";
				if (next + 1 < words.Length) {
					go.SendMessage (method, Arg (string.Join (" ", words.Skip (next + 1))));
				} else {
					go.SendMessage (method);
				}
				Engine.Step (Frame);
			}
			break;
		case "tap":
			if (Target (words, 0, out go, out next)) {
				Camera cam = Camera.main;
				if (cam == null) {
					Console.WriteLine ("no main camera");
					return;
				}
				// The tap is one Began touch at the object's screen point, replacing whatever
				// touches Engine held.
				Vector3 p = cam.WorldToScreenPoint (go.transform.position);
				Touch t = new Touch ();
				t.fingerId = 0;
				t.position = new Vector2 (p.x, p.y);
				t.phase = TouchPhase.Began;
				Engine.Touches = new [] { t };
				Engine.Step (Frame);
			}
			break;
		case "touch":
			// Five words make one finger and nine make two; each group of four is position then
			// delta, and finger ids follow the order, 0 then 1.
			if (words.Length != 5 && words.Length != 9) {
				throw new ArgumentException ("touch X Y DX DY [X2 Y2 DX2 DY2]");
			}
			List<Touch> touches = new List<Touch> ();
			for (int i = 1; i + 3 < words.Length; i += 4) {
				Touch t = new Touch ();
				t.fingerId = touches.Count;
				t.position = new Vector2 (Num (words[i]), Num (words[i + 1]));
				t.deltaPosition = new Vector2 (Num (words[i + 2]), Num (words[i + 3]));
				t.phase = TouchPhase.Moved;
				touches.Add (t);
			}
			Engine.Touches = touches.ToArray ();
			Engine.Step (Frame);
			break;
		case "press":
		case "release":
			if (Target (words, 0, out go, out next)) {
				foreach (Component c in Engine.ComponentsOf (go)) {
					if (command == "press" && c is IPointerDownHandler) {
						((IPointerDownHandler)c).OnPointerDown (new PointerEventData ());
					}
					if (command == "release" && c is IPointerUpHandler) {
						((IPointerUpHandler)c).OnPointerUp (new PointerEventData ());
					}
				}
				Engine.Step (Frame);
			}
			break;
		case "key":
			Need (words, 2);
			KeyCode key;
			// The parse ignores case, so "key escape" matches KeyCode.Escape; an unknown name
			// prints every KeyCode name and does not step.
			if (!Enum.TryParse (words[1], true, out key)) {
				Console.WriteLine ("unknown key " + words[1] + " (" + string.Join (", ", Enum.GetNames (typeof (KeyCode))) + ")");
				return;
			}
			Engine.KeyUp.Add (key);
			Engine.Step (Frame);
			break;
		case "move":
			Need (words, 5);
			// keep 3 reserves the last three words as x y z: in "move Main Camera 1 2 3", Target
			// first tries "Main Camera".
			if (Target (words, 3, out go, out next)) {
				go.transform.position = new Vector3 (Num (words[words.Length - 3]), Num (words[words.Length - 2]), Num (words[words.Length - 1]));
				Engine.Step (Frame);
			}
			break;
		case "wait":
			Need (words, 2);
			// The count rounds to the nearest frame, so "wait 0.5" gives 25 steps; the loop ends
			// early once the game asks to quit.
			int frames = (int)Math.Round (Num (words[1]) / Frame);
			for (int i = 0; i < frames && !Engine.QuitRequested; i++) {
				Engine.Step (Frame);
			}
			break;
		case "show":
			if (Target (words, 0, out go, out next)) {
				Show (go);
			}
			break;
		case "prefs":
			// Ordinal sorting and invariant formatting give the same output across runs and
			// locales.
			foreach (KeyValuePair<string, object> kv in Engine.Prefs.OrderBy (kv => kv.Key, StringComparer.Ordinal)) {
				Console.WriteLine (kv.Key + " = " + Convert.ToString (kv.Value, CultureInfo.InvariantCulture));
			}
			break;
		case "scene":
			Console.WriteLine ("scene " + Application.loadedLevel + " " + Application.loadedLevelName
				+ " time " + Format (Time.time) + " timeScale " + Time.timeScale.ToString ("0.####", CultureInfo.InvariantCulture));
			// The snapshot lets Tree scan a fixed array; each root prints its subtree indented two
			// spaces per level.
			GameObject[] all = Engine.Objects.ToArray ();
			foreach (GameObject root in all) {
				if (root.transform.parent == null) {
					Tree (root, all, "");
				}
			}
			break;
		default:
			Console.WriteLine ("unknown command " + command + " (click, tap, touch, press, release, key, move, wait, show, prefs, scene)");
			break;
		}
	}

	/// <summary>
	/// The object named from the second word on (a name may hold spaces, as "Main Camera": the
	/// longest run of words that names an object wins), leaving `keep` words at the end.
	/// </summary>
	static bool Target (string[] words, int keep, out GameObject go, out int next) {
		Need (words, 2);
		// For "click Main Camera OnClick" with keep 0, next starts at 4 and tries "Main Camera
		// OnClick", then "Main Camera". That match leaves next at 3, so words[3] is the method.
		// The loop stops before the name would be empty.
		for (next = words.Length - keep; next > 1; next--) {
			go = Find (string.Join (" ", words, 1, next - 1));
			if (go != null) {
				return true;
			}
		}
		go = null;
		Console.WriteLine ("unknown object " + words[1]);
		return false;
	}

	static void Tree (GameObject go, GameObject[] all, string indent) {
		Console.WriteLine (indent + go.name + (go.activeSelf ? " on" : " off"));
		foreach (GameObject child in all) {
			if (child.transform.parent == go.transform) {
				Tree (child, all, indent + "  ");
			}
		}
	}

	static void Need (string[] words, int count) {
		if (words.Length < count) {
			// Run catches this and prints it as an exception line.
			throw new ArgumentException ("too few words for " + words[0]);
		}
	}

	static float Num (string s) {
		// Bad text throws FormatException, which reaches Run's handler.
		return float.Parse (s, CultureInfo.InvariantCulture);
	}

	/// <summary>A button's argument: an int, else a float, else the text.</summary>
	static object Arg (string s) {
		int i;
		float f;
		// The int is tried first, so "5" goes as an int, "2.5" as a float and "abc" as the string.
		if (int.TryParse (s, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) {
			return i;
		}
		if (float.TryParse (s, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) {
			return f;
		}
		return s;
	}

	static string Format (Vector3 v) {
		return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", v.x, v.y, v.z);
	}

	static string Format (float f) {
		// Adding 0f turns a negative zero into positive zero, so it prints "0" rather than "-0".
		return (f + 0f).ToString ("0.###", CultureInfo.InvariantCulture);
	}

	static string NameOrNone (UnityEngine.Object o) {
		return o == null ? "none" : o.name;
	}

	static void Show (GameObject go) {
		// "(parent off)" marks an object that is on itself but hidden by an inactive ancestor.
		Console.WriteLine (go.name + (go.activeSelf ? " on" : " off") + (go.activeSelf && !go.activeInHierarchy ? " (parent off)" : "")
			+ " tag " + go.tag + " at " + Format (go.transform.position) + " yaw " + Format (go.transform.eulerAngles.y));
		foreach (Component c in Engine.ComponentsOf (go)) {
			if (c is Transform) {
				continue;
			}
			string line = "  " + c.GetType ().Name;
			if (c is Behaviour && !((Behaviour)c).enabled) {
				line += " disabled";
			}
			// In Unity a Collider is not a Behaviour, so it has its own enabled check.
			if (c is Collider && !((Collider)c).enabled) {
				line += " disabled";
			}
			// In this chain the first matching type wins, so a CharacterController is described by
			// the Collider branch.
			if (c is Text) {
				line += " \"" + ((Text)c).text + "\"";
			} else if (c is Image) {
				Image image = (Image)c;
				line += " sprite " + NameOrNone (image.sprite) + " color " + image.color;
			} else if (c is CanvasGroup) {
				line += " alpha " + Format (((CanvasGroup)c).alpha);
			} else if (c is Camera) {
				Camera cam = (Camera)c;
				line += cam.orthographic ? " orthographic size " + Format (cam.orthographicSize) : " field of view " + Format (cam.fieldOfView);
			} else if (c is Terrain) {
				Terrain t = (Terrain)c;
				line += " trees " + (t.drawTreesAndFoliage ? "on" : "off") + " treeDistance " + Format (t.treeDistance)
					+ " detailObjectDistance " + Format (t.detailObjectDistance) + " treeBillboardDistance " + Format (t.treeBillboardDistance)
					+ " basemapDistance " + Format (t.basemapDistance);
			} else if (c is Collider) {
				line += ((Collider)c).isTrigger ? " trigger" : "";
				line += c is CharacterController && ((CharacterController)c).isGrounded ? " grounded" : "";
			} else if (c is Animation) {
				string[] names;
				Animation anim = (Animation)c;
				// Only Animations registered through Scenes.Clips list clips; "nothing" shows when
				// none of them plays.
				if (Scenes.clipNames.TryGetValue (anim, out names)) {
					line += " playing " + string.Join (" ", names.Where (anim.IsPlaying).DefaultIfEmpty ("nothing"));
				}
			} else if (c is Animator) {
				line += " state " + (((Animator)c).playedState ?? "none");
			} else if (c is AudioSource) {
				AudioSource source = (AudioSource)c;
				line += " clip " + NameOrNone (source.clip) + (source.loop ? " loop" : "");
			} else if (c is Renderer) {
				line += " textures " + string.Join (" ", ((Renderer)c).materials.Select (m => NameOrNone (m.mainTexture)));
			} else if (c is Light) {
				line += " intensity " + Format (((Light)c).intensity);
			}
			Console.WriteLine (line);
		}
		List<string> children = new List<string> ();
		// Only direct children are listed, found by scanning every object for this parent.
		foreach (GameObject child in Engine.Objects) {
			if (child.transform.parent == go.transform) {
				children.Add (child.name + (child.activeSelf ? " on" : " off"));
			}
		}
		if (children.Count > 0) {
			Console.WriteLine ("  children: " + string.Join (", ", children));
		}
	}
}
