/*
 * Runs a 24-hour reward countdown whose start time is saved in PlayerPrefs, so it survives
 * restarts. Awake first reloads a saved start with ReadCounter24h. It then calls StartCounter24h,
 * which creates a new timer only when no key exists. Update formats the remaining time each frame
 * into the static livesTimer24h string. When the time is up, Update shows the daily reward popup,
 * deletes the key and begins the next 24 hours at once.
 */
using UnityEngine;
using System;

public class countdownTimer24h : MonoBehaviour {
	
	public DateTime EndOfTime24h;
	public DateTime EndOfTimeSaved24h;
	
	public static string label124h;
	public bool startC24h;
	private long temp24h = 0;
	
	public static string livesTimer24h;
	public TimeSpan ts24h;
	
	public GUIscript2 _GUIscript24h;
	public GameObject _PopupMenu_DailyReward;
	
	int xMinutes24h,xSeconds24h;

	void Awake () {
		ReadCounter24h();
		StartCounter24h();
	}
	
	void Update () {
		if (startC24h) {
			ts24h = EndOfTimeSaved24h.Subtract(DateTime.Now);
			// Days are not part of the format. That is enough here, because a span that starts at
			// 1440 minutes begins with 0 days and 24 hours.
			livesTimer24h = String.Format("{0:00}:{1:00}:{2:00}",ts24h.Hours,ts24h.Minutes,ts24h.Seconds);
			
			xMinutes24h = int.Parse(ts24h.Minutes.ToString());
			xSeconds24h = int.Parse(ts24h.Seconds.ToString());
			
			// Once the end time has passed, every component of the negative span is zero or below.
			// This test therefore also fires when the app was closed for longer than a day.
			if (ts24h.Hours <= 0 && xMinutes24h <= 0 && xSeconds24h <= 0) {
				startC24h = false;
				_PopupMenu_DailyReward.SetActive (true);
				PlayerPrefs.DeleteKey ("24hTimer");
				StartCounter24h();
			}
		}
	}
	
	public void StartCounter24h() {
		// An existing key is never overwritten here, so calling this while a timer runs keeps the
		// saved start.
		if (!PlayerPrefs.HasKey ("24hTimer")) {
			PlayerPrefs.SetString("24hTimer",System.DateTime.Now.ToBinary().ToString());
			EndOfTimeSaved24h = System.DateTime.Now.AddMinutes (1440);
			startC24h = true;
		}
	}
	
	public void ReadCounter24h() {
		if (PlayerPrefs.HasKey("24hTimer")) {
			temp24h = System.Convert.ToInt64 (PlayerPrefs.GetString ("24hTimer"));
			
			// The stored value is the start time as DateTime.ToBinary. The end is that time plus
			// 1440 minutes, which is 24 hours.
			EndOfTimeSaved24h = System.DateTime.FromBinary (temp24h).AddMinutes (1440);
			
			startC24h = true;
		}
	}
}
