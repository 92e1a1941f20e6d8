/*
 * Loads an AdMob interstitial into a static field shared by every instance, so only the first
 * Start sends a request, and loads a new one each time the current one is shown.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;

public class InterstitialAD : MonoBehaviour
{
    public static InterstitialAd interstitial = null;
    public Boolean isReady;

    void Start()
    {
        if (interstitial == null)
        {
            this.RequestInterstitial();
        }
    }

    void RequestInterstitial()
    {
        interstitial = new InterstitialAd("YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID");
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);
    }

    public Boolean isLoaded () {
		// Ready here means only that an interstitial object exists, not that its ad has finished
		// loading.
		if (interstitial == null) {
	  		isReady = false;
		} else {
			isReady = true;
		}
		return isReady;
	}
    public void ChkInterstitial()
    {
        interstitial.Show();
        // Replaces the shown ad with a fresh request so the next call has one to show.
        this.RequestInterstitial();
    }
}
