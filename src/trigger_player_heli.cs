/*
 * Swaps the helicopter object for the player object and camera when a collider tagged AHeli
 * enters, loading and showing an interstitial ad only while the adRem key is absent.
 */
using UnityEngine;

public class trigger_player_heli : MonoBehaviour {

	public GameObject PlayerObject;
	public GameObject PlayerObjectCamera;
	public GameObject HeliPlayerObject;
	public GameObject AHObject;
	public GameObject TutorialFirstInfo;
	public GameObject OnScrGui;
	public GameObject blobShad;
	public AudioListener audioListenerPlayer;

	void Start () {

		if (!PlayerPrefs.HasKey("Tutorial_Done"))
        {
            if(!PlayerPrefs.HasKey("adRem"))
            {
                AdmobAd.Instance().LoadInterstitialAd(true);
            }
			// Before the tutorial is done, the player's listener starts disabled and is re-enabled
			// at the handover below.
			audioListenerPlayer.enabled = false;
		}
		
	}
	
	void OnTriggerEnter(Collider otherheli) {
		
		if(otherheli.tag == "AHeli") { 
            if(!PlayerPrefs.HasKey("adRem"))
            {
                AdmobAd.Instance().ShowInterstitialAd();
            }


			audioListenerPlayer.enabled = true;

			PlayerObject.SetActive(true);
			PlayerObjectCamera.SetActive(true);
			HeliPlayerObject.SetActive(false);
			blobShad.SetActive(true);

			TutorialFirstInfo.SetActive(true);
			OnScrGui.SetActive(true);
			// Destroyed after a 12.5-second delay rather than at once.
			Destroy(AHObject.gameObject, 12.5f);
		}
	}
}
