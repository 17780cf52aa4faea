using UnityEngine;
using System;

public class TimeHelper : MonoBehaviour {

	//START TIME
	private static DateTime m_StartTime;
	
	/// <summary>
	/// A static constructor runs on first use of the class, so the time counts from then, by wall
	/// clock, and follows system clock changes.
	/// </summary>
	static TimeHelper() {
		m_StartTime = System.DateTime.Now;
	}

	//TIME IN SECONDS FROM THE START TIME
	public static float realtimeSinceStartup {
		get {
			TimeSpan ts = DateTime.Now.Subtract( m_StartTime );
			return (float)ts.TotalSeconds;
		}
	}
}
