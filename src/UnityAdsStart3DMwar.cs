using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsStart3DMwar : MonoBehaviour {

	void Awake()
	{
		// On unsupported platforms Initialize never runs, so ShowUnityAds always shows the
		// no-internet popup.
		if (Advertisement.isSupported) 
		{
			//ID OF UNITY ADS FOR MAZEWAR
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID");
		} 
		else 
		{
			Debug.Log ("Platform not supported");
		}
	}
}
