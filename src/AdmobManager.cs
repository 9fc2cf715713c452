using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Sits on the scene object named "admob" and receives the "RequestInterstitial" and
/// "ShowInterstitial" messages that the menu, shop, selection and HUD scripts send.
/// </summary>
public class AdmobManager : MonoBehaviour {
	public string interstitialAdUnitId;
	private InterstitialAd interstitial;

	void RequestInterstitial () {
		interstitial = new InterstitialAd (interstitialAdUnitId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	void ShowInterstitial () {
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}
}
