/*
 * Drives a one-hour cooldown for a video ad, saved in PlayerPrefs under "AdsTimer". Awake runs
 * ReadCounter, which resumes a saved cooldown and tells the GUI to fade the ad button. Start then
 * sets the label to "WATCH VIDEO". If a cooldown is running, Update replaces that label with mm:ss
 * on the first frame. When the cooldown ends, Update restores the label, sends RestoreVideoAdGold
 * and deletes the key.
 */
using UnityEngine;
using System;

public class countdownTimerAds : MonoBehaviour {
	
	public DateTime EndOfTimeAds;
	public DateTime EndOfTimeSavedAds;
	
	public static string label1Ads;
	public bool startCAds;
	private long tempAds = 0;
	
	public static string livesTimerAds;
	public TimeSpan tsAds;
	
	public GUIscript2 _GUIscript3Ads;
	
	int xMinutesAds,xSecondsAds;
	
	void Awake () {
		ReadCounter();
	}
	
	void Start () {
		// Start runs after Awake, so this default is written even when ReadCounter found a running
		// timer. Update then overwrites it on the next frame.
		livesTimerAds = "WATCH VIDEO";
	}
	
	void Update () {
		if (startCAds == true) {
			tsAds = EndOfTimeSavedAds.Subtract(DateTime.Now);
			livesTimerAds = String.Format("{0:00}:{1:00}",tsAds.Minutes,tsAds.Seconds);
			
			xMinutesAds = int.Parse(tsAds.Minutes.ToString());
			xSecondsAds = int.Parse(tsAds.Seconds.ToString());
			
			// Hours are checked too, since an exact 60 minute span reads as 1 hour, 0 minutes.
			if (tsAds.Hours <= 0 && xMinutesAds <= 0 && xSecondsAds <= 0) {
				startCAds = false;
				livesTimerAds = "WATCH VIDEO";
				_GUIscript3Ads.SendMessage ("RestoreVideoAdGold");
				PlayerPrefs.DeleteKey ("AdsTimer");
			}
		}
	}
	
	public void StartCounter() {
		PlayerPrefs.SetString("AdsTimer",System.DateTime.Now.ToBinary().ToString());
		// Starting again overwrites the saved start time, which resets the full 60 minutes.
		EndOfTimeSavedAds = System.DateTime.Now.AddMinutes (60);
		startCAds = true;
	}
	
	public void ReadCounter() {
		if (PlayerPrefs.HasKey("AdsTimer")) {
			tempAds = System.Convert.ToInt64 (PlayerPrefs.GetString ("AdsTimer"));
			
			EndOfTimeSavedAds = System.DateTime.FromBinary (tempAds).AddMinutes (60);
			
			startCAds = true;
			// A message sent from Awake reaches the GUI before its Start, since all Awake calls
			// run first.
			_GUIscript3Ads.SendMessage ("ColorFadeVideoAdGold");
		}
	}
}
