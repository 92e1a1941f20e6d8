/*
 * Starts the Heyzap SDK with a publisher ID and prefetches an interstitial, then lets callers show
 * an interstitial or a video and ask whether either kind is available. The video path first
 * installs a display listener and then shows the video, so the listener is already in place when
 * the ad reports its state.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System;
using Heyzap;

public class HeyzapM : MonoBehaviour {
	public Boolean isReady;
	public Button showAdButton;
	public string publisherID = "YOUR_HEYZAP_PUBLISHER_ID";

	void Start () {
		HeyzapAds.start(publisherID, HeyzapAds.FLAG_NO_OPTIONS );
		HZInterstitialAd.Fetch ();
	}
		
	public void showHeyzapVideo () {
		ShowHeyzapRewardVideo();
		// Show runs right after the listener is set, so a "show" event from this video makes
		// showAdButton interactable.
		HZVideoAd.Show();		
	}

	public static void ShowHeyzapInterstitial () {
		if (HZInterstitialAd.IsAvailable()) {
			HZInterstitialAd.Show ();
		}
	}

	public Boolean isLoaded () {
		// Ready when either a video or an interstitial is available; the result is also stored in
		// isReady.
		if ( HZVideoAd.IsAvailable() || HZInterstitialAd.IsAvailable () ) {
			isReady = true;
		} else {
			isReady = false;
		}
		return isReady;
	}

	public void ShowHeyzapRewardVideo(){
		// Only the "show" state changes anything here: it makes showAdButton interactable.
		HZVideoAd.AdDisplayListener listener = delegate(string adState, string adTag) {
			if (adState.Equals("show")) {
				showAdButton.interactable = true;
			}
			if (adState.Equals("hide")) {
			}
			if (adState.Equals("failed")) {
			}
			if (adState.Equals("available")) {
			}
			if (adState.Equals("fetch_failed")) {
			}
			if (adState.Equals("audio_starting")) {}
			if (adState.Equals("audio_finished")) {}
		};
		HZVideoAd.SetDisplayListener(listener);
	}
}
