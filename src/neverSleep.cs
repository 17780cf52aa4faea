/*
 * Keeps the device screen from dimming or sleeping once this Start runs.
 */
using UnityEngine;
public class neverSleep : MonoBehaviour {
	void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
}
