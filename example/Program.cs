using System;
using UnityEngine;

/// <summary>
/// dotnet run --project example [-- --prefs FILE]: plays the game by commands read from standard
/// input, one a line, until the input ends or the game quits.
/// </summary>
public static class Program {

	public static int Main (string[] args) {
		string prefs = null;
		for (int i = 0; i < args.Length; i++) {
			if (args[i] == "--prefs" && i + 1 < args.Length) {
				prefs = args[++i];
			} else {
				Console.Error.WriteLine ("usage: dotnet run --project example [-- --prefs FILE]");
				return 2;
			}
		}
		Host.Start (prefs);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine ()) != null) {
			if (line.Trim ().Length > 0) {
				Console.WriteLine ("> " + line.Trim ());
			}
			Host.Run (line);
		}
		return 0;
	}
}
