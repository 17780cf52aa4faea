// Stands in for the Google Analytics plugin (GoogleAnalytics): screen views are printed, nothing is sent.
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
	public static GoogleAnalytics instance;

	void Awake () {
		instance = this;
	}

	public void LogScreen (string title) {
		System.Console.WriteLine ("[analytics] screen " + title);
	}
}
