/*
 * Keeps a 25-minute wait whose start time is persisted in PlayerPrefs. When the wait ends, it
 * sends AddLiveAfterWait to the linked GUIscript2. Awake resumes a saved timer, and Update
 * refreshes the static livesTimer text each frame. When the time is up, Update clears the key so
 * the timer runs only once.
 */
using UnityEngine;
using System;

public class countdownTimer25min : MonoBehaviour {
	
	public DateTime EndOfTime;
	public DateTime EndOfTimeSaved;
	
	public static string label1;
	public bool startC;
	private long temp = 0;
	
	public static string livesTimer;
	public TimeSpan ts;
	
	public GUIscript2 _GUIscript3;
	
	int xMinutes,xSeconds;
	
	void Awake () {
		ReadCounter();	
	}
	
	void Update () {
		if (startC == true) {
			ts = EndOfTimeSaved.Subtract(DateTime.Now);
			// Only minutes and seconds are shown. A span of at most 25 minutes has no hour part.
			livesTimer = String.Format("{0:00}:{1:00}",ts.Minutes,ts.Seconds);
			
			xMinutes = int.Parse(ts.Minutes.ToString());
			xSeconds = int.Parse(ts.Seconds.ToString());
			
			// A past end time gives a span whose parts are all zero or negative, so an expired
			// saved timer fires on the first frame.
			if (xMinutes <= 0 && xSeconds <= 0) {
				startC = false;
				livesTimer = "00:00";
				_GUIscript3.SendMessage ("AddLiveAfterWait");
				PlayerPrefs.DeleteKey ("25minTimer");
			}
		}
	}
	
	public void StartCounter() {
		// Unlike ReadCounter, this always overwrites the saved start, so calling it again restarts
		// the full 25 minutes.
		PlayerPrefs.SetString("25minTimer",System.DateTime.Now.ToBinary().ToString());
		EndOfTimeSaved = System.DateTime.Now.AddMinutes (25);
		startC = true;
	}
	
	public void ReadCounter() {
		if (PlayerPrefs.HasKey("25minTimer")) {
			temp = System.Convert.ToInt64 (PlayerPrefs.GetString ("25minTimer"));
			
			EndOfTimeSaved = System.DateTime.FromBinary (temp).AddMinutes (25);
			
			startC = true;
		}
	}
}
