using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Rewarded ad flow: a button sets one of the static flags and calls ShowUnityAds, then the static
/// result callback pays out whatever flags are set.
/// </summary>
public class UnityAdsShowMeAd : MonoBehaviour
{
    private static bool wasReward = false; // set this bool if the user watched full video ad (and therefore required to give a reward)

    //WHICH WEAPON HAS BEEN WATCHED
    static bool watchedVidRifle;
    static bool watchedVidGold;
    static bool watchedVidGreenCamo;
    static bool watchedVidCityCamo;
    static bool watchedVidDesertCamo;
    static bool watchedVidPinkCamo;

	//INFORM THAT THERE IS NO INTERNET CONNECTION
	public GameObject PopupMenu_NoInternetVideo;

	/// <summary>
	/// Static, so the Start of the last instance to run decides which reward path is taken.
	/// </summary>
	static int whatLevel;

    void Start()
    {
        whatLevel = Application.loadedLevel;
    }

    public void ShowUnityAds()
    {
		ShowOptions options = new ShowOptions();
		options.resultCallback = HandleShowResult;
        
		// When ads are initialized but the zone isn't ready, nothing is shown and the flags are
		// cleared, so the next finished ad pays only its own reward.
		if(Advertisement.isInitialized)
		{
			//SHOW AD
			if (Advertisement.IsReady("rewardedVideoZone"))
	        {
				//SHOW REWARD
	            Advertisement.Show("rewardedVideoZone", options);
	        } else
			{
				ClearVideoFlags();
			}
		} else
		{
			//INTERNET CONNECTION IS REQUIRED TO WATCH AD
			PopupMenu_NoInternetVideo.SetActive(true);
			ClearVideoFlags();
		}
	}

    /// <summary>
    /// Outside scene 0, only gold or the generic reward is sent and the other flags stay set. In
    /// scene 0, each set flag is rewarded and cleared. Message names must match the receiving
    /// methods exactly as written.
    /// </summary>
    public static void AdFinished()
    {
		//GUNBARGAIN
		if (whatLevel != 0) {
				
			//GOLD
			if (watchedVidGold) {
                GUIscript2.Instance.SendMessage ("WatchedVideoAd_Gold");
				watchedVidGold = false;
			} else {
                GUIscript2.Instance.SendMessage ("WatchedVideoAd");
			}
		} else {
		//CLAIM A COIN
		//ONLY WITH REWARD
		if(wasReward) {
                GUIscript2.Instance.SendMessage ("WatchedVideAd_Reward");
			wasReward = false;
		}

		//RIFLE
		if(watchedVidRifle)
		{
                GUIscript2.Instance.SendMessage ("WatchedVideoAd_Rifle");
			watchedVidRifle = false;
		}

		//GOLD
		if(watchedVidGold)
		{
                GUIscript2.Instance.SendMessage ("WatchedVideoAd_Gold");
			watchedVidGold = false;
		}

		//CAMOS
		if(watchedVidGreenCamo)
		{
                GUIscript2.Instance.SendMessage ("WatchedVideoAd_GreenCamo");
			watchedVidGreenCamo = false;
		}
		if(watchedVidCityCamo)
		{
                GUIscript2.Instance.SendMessage ("WatchedVideoAd_CityCamo");
			watchedVidCityCamo = false;
		}
		if(watchedVidDesertCamo)
		{
                GUIscript2.Instance.SendMessage ("WatchedVideoAd_DesertCamo");
			watchedVidDesertCamo = false;
		}
		if(watchedVidPinkCamo)
		{
                GUIscript2.Instance.SendMessage ("WatchedVideoAd_PinkCamo");
			watchedVidPinkCamo = false;
		}
		}
    }

    public void RewardBool()
    {
        wasReward = true;
    }
	
	public void RifleBool()
	{
		watchedVidRifle = true;
	}

	public void GoldVidBool()
	{
		watchedVidGold = true;
	}
	
	public void GreenCamoVidBool()
	{
		watchedVidGreenCamo = true;
	}
	public void CityCamoVidBool()
	{
		watchedVidCityCamo = true;
	}
	public void DesertCamoVidBool()
	{
		watchedVidDesertCamo = true;
	}
	public void PinkCamoVidBool()
	{
		watchedVidPinkCamo = true;
	}

	// Clears every pending reward, so the next finished ad pays only its own.
	static void ClearVideoFlags()
	{
		wasReward = false;
		//GOLD
		watchedVidRifle = false;
		watchedVidGold = false;
		//CAMOS
		watchedVidGreenCamo = false;
		watchedVidCityCamo = false;
		watchedVidDesertCamo = false;
		watchedVidPinkCamo = false;
	}

	//RESULT OF THE ADVERTISEMENT
	private static void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
			//AD FINISHED - SHOWING REWARD
		case ShowResult.Finished:
			AdFinished();

			//ANALYTICS
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("MazeWar - UnityAds_Finished");
			}

			Debug.Log ("The ad was successfully shown.");
			break;
		// A skipped ad pays nothing and clears every flag.
		case ShowResult.Skipped:
			ClearVideoFlags();
			break;
		case ShowResult.Failed:
			ClearVideoFlags();

			//ANALYTICS
			if (GoogleAnalytics.instance) {
				GoogleAnalytics.instance.LogScreen ("MazeWar - UnityAds_Failed");
			}

			Debug.LogError ("The ad failed to be shown.");
			break;
		}
	}
}
