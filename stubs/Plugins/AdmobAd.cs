// Stands in for the AdMob plugin (AdmobAd): no ad is loaded or shown.
using System;

public class AdmobAd
{
	static AdmobAd instance = new AdmobAd ();

	public static AdmobAd Instance () {
		return instance;
	}

	public void LoadInterstitialAd (bool display) {
		Console.WriteLine ("[admob] load interstitial" + (display ? ", show when loaded" : "") + ": no ad");
	}

	public void ShowInterstitialAd () {
		Console.WriteLine ("[admob] show interstitial: no ad");
	}
}
