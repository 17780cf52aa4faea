// Stands in for the PlayerPrefsX array helper: a string array kept in one PlayerPrefs string, in our own format.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class PlayerPrefsX
{
	// Each name is written as its length, a colon and the name itself, so any text fits.
	public static bool SetStringArray (string key, string[] stringArray) {
		StringBuilder value = new StringBuilder ();
		foreach (string name in stringArray) {
			value.Append (name.Length).Append (':').Append (name);
		}
		PlayerPrefs.SetString (key, value.ToString ());
		return true;
	}

	// Reads what SetStringArray wrote; a missing key gives an empty array.
	public static string[] GetStringArray (string key) {
		List<string> names = new List<string> ();
		string value = PlayerPrefs.GetString (key);
		int i = 0;
		while (i < value.Length) {
			int colon = value.IndexOf (':', i);
			int length = int.Parse (value.Substring (i, colon - i));
			names.Add (value.Substring (colon + 1, length));
			i = colon + 1 + length;
		}
		return names.ToArray ();
	}
}
