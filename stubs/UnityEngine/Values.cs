// Stand-in for Unity's Color, PlayerPrefs (in memory, optionally a plain text file), Random, QualitySettings and the local Social platform (not Unity's code).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1f, 1f, 1f, 1f); } }

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
		}
	}

	// Values are int or string; a getter of another type answers its default, as Unity's does.
	public sealed class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> (StringComparer.Ordinal);
		internal static string file;

		public static bool HasKey (string key) { return values.ContainsKey (key); }

		public static int GetInt (string key)
		{
			object v;
			return values.TryGetValue (key, out v) && v is int ? (int)v : 0;
		}

		public static string GetString (string key)
		{
			object v;
			return values.TryGetValue (key, out v) && v is string ? (string)v : "";
		}

		public static void SetInt (string key, int value) { Set (key, value); }
		public static void SetString (string key, string value) { Set (key, value); }

		public static void DeleteKey (string key)
		{
			if (values.Remove (key))
				Write ();
		}

		public static void DeleteAll ()
		{
			values.Clear ();
			Write ();
		}

		static void Set (string key, object value)
		{
			values[key] = value;
			Write ();
		}

		// The file: one value a line, "type<TAB>key<TAB>value", with \\, \t, \n and \r escaped.
		static void Write ()
		{
			if (file == null)
				return;
			var text = new StringBuilder ();
			foreach (var pair in values) {
				string type = pair.Value is int ? "int" : "string";
				string value = Convert.ToString (pair.Value, CultureInfo.InvariantCulture);
				text.Append (type).Append ('\t').Append (Escape (pair.Key)).Append ('\t').Append (Escape (value)).Append ('\n');
			}
			File.WriteAllText (file, text.ToString ());
		}

		internal static void Load ()
		{
			values.Clear ();
			if (file == null || !File.Exists (file))
				return;
			foreach (string line in File.ReadAllLines (file)) {
				string[] parts = line.Split ('\t');
				string key = Unescape (parts[1]), value = Unescape (parts[2]);
				if (parts[0] == "int")
					values[key] = int.Parse (value, CultureInfo.InvariantCulture);
				else
					values[key] = value;
			}
		}

		static string Escape (string s)
		{
			return s.Replace ("\\", "\\\\").Replace ("\t", "\\t").Replace ("\n", "\\n").Replace ("\r", "\\r");
		}

		static string Unescape (string s)
		{
			var text = new StringBuilder ();
			for (int i = 0; i < s.Length; i++) {
				char c = s[i];
				if (c == '\\' && i + 1 < s.Length) {
					char n = s[++i];
					text.Append (n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
				} else
					text.Append (c);
			}
			return text.ToString ();
		}
	}

	public sealed class Random
	{
		internal const int Seed = 1;
		internal static System.Random generator = new System.Random (Seed);

		// max excluded (min when max <= min).
		public static int Range (int min, int max)
		{
			return max <= min ? min : generator.Next (min, max);
		}

		public static float Range (float min, float max)
		{
			return min + (float)generator.NextDouble () * (max - min);
		}
	}

	// Unity's six default levels, 0 "Fastest" .. 5 "Fantastic"; this project starts on 3 "Good".
	public sealed class QualitySettings : Object
	{
		internal const int DefaultLevel = 3;
		static int level = DefaultLevel;

		QualitySettings ()
		{
		}

		public static float lodBias { get; set; } = 1f;

		public static void SetQualityLevel (int index, bool applyExpensiveChanges)
		{
			level = index;
		}

		public static int GetQualityLevel () { return level; }

		internal static void ResetDefaults ()
		{
			level = DefaultLevel;
			lodBias = 1f;
		}
	}

	// The local platform, as Unity's default on desktop.
	public static class Social
	{
		static readonly Local local = new Local ();

		public static void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			local.ReportProgress (achievementID, progress, callback);
		}
	}

	public static partial class Engine
	{
		// Host: setting it replaces the prefs in memory with the file's (none when it does not exist yet);
		// from then on every change is written back. null: in memory only.
		public static string PrefsFile
		{
			get { return PlayerPrefs.file; }
			set
			{
				PlayerPrefs.file = value;
				if (value != null)
					PlayerPrefs.Load ();
			}
		}

		// Host: the saved values by key (int or string), for the example's "prefs" command.
		public static IReadOnlyDictionary<string, object> Prefs { get { return PlayerPrefs.values; } }

		static partial void ResetValues ()
		{
			PlayerPrefs.file = null;
			PlayerPrefs.values.Clear ();
			Random.generator = new System.Random (Random.Seed);
			QualitySettings.ResetDefaults ();
			AudioListener.volume = 1f;
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	// The local social platform: prints each achievement's progress and calls back true.
	public class Local
	{
		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Console.WriteLine ("[achievement] " + achievementID + " " + progress.ToString ("0.##", CultureInfo.InvariantCulture));
			callback (true);
		}
	}
}
