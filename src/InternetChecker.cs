/*
 * Shows the shop's panels or an offline notice, depending on network reachability. Start checks
 * once. If offline, it shows the notice and starts PingChecker, which rechecks every 3 seconds.
 * The first check that finds a carrier or local network shows the shop panels and sets
 * stopPinging, which ends the loop.
 */
using UnityEngine;
using System.Collections;

public class InternetChecker : MonoBehaviour
{
	private bool stopPinging;
	private int i = 0;

	//if not connected
	public GameObject offline_shop_text;
	public GameObject offline_shop_gold;
	public GameObject offline_shop_others;
	public GameObject offline_shop_uniforms;
	public GameObject offline_shop_content;
	
	public void Start()
	{		
		StartPing ();
	}

	IEnumerator PingChecker()
	{
		if (stopPinging == false) {

			// Ends after 18 rechecks, about 54 seconds, or once InternetAvailable has set
			// stopPinging.
			while (stopPinging == false && i < 18) {

				yield return new WaitForSeconds(3);
				i++;
				PingIfNoInternet();
			}
		}	
	}

	void StartPing()
	{
		bool isInternet;

		switch (Application.internetReachability)
		{  
		case NetworkReachability.ReachableViaCarrierDataNetwork:  
			isInternet = true;  
			break;  
		case NetworkReachability.ReachableViaLocalAreaNetwork:  
			isInternet = true;  
			break;  
		// Any other reachability value, including NotReachable, counts as offline.
		default:  
			isInternet = false;  
			break;  
		}

		if (isInternet == false) {		
			InternetIsNotAvailable ();
		} 

		else {				
			InternetAvailable ();				
		}
	}

	void PingIfNoInternet()
	{
		bool isInternet;

		switch (Application.internetReachability)
		{  
		case NetworkReachability.ReachableViaCarrierDataNetwork:  
			isInternet = true;  
			break;  
		case NetworkReachability.ReachableViaLocalAreaNetwork:  
			isInternet = true;  
			break;  
		default:  
			isInternet = false;  
			break;  
		}

		// Staying offline leaves the loop running until it reaches its recheck limit.
		if (isInternet == false) {
			
			stopPinging = false;
			
		} 

		else {				
			InternetAvailable ();				
		}
	}

	void InternetIsNotAvailable()
	{
		stopPinging = false;
		offline_shop_text.SetActive (true);
		offline_shop_gold.SetActive (false);
		offline_shop_others.SetActive (false);
		offline_shop_content.SetActive (false);
		offline_shop_uniforms.SetActive (false);
		StartCoroutine (PingChecker ());
	}

	void InternetAvailable()
	{
		// Setting stopPinging ends PingChecker's loop at its next condition check.
		stopPinging = true;
		offline_shop_text.SetActive (false);
		offline_shop_gold.SetActive (true);
		offline_shop_others.SetActive (true);
		offline_shop_content.SetActive (true);
		offline_shop_uniforms.SetActive (true);			
	}
}
