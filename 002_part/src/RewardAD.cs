/*
 * Requests an AdMob rewarded video from the shared RewardBasedVideoAd singleton on Start and again
 * after each showing, and reports whether one is loaded. The reward handler is attached behind a
 * static flag, so it is subscribed once across all instances even though the request runs many
 * times.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using GoogleMobileAds.Api;

public class RewardAD : MonoBehaviour
{
    private static bool rewardBasedEventHandlersSet = false;
    public Boolean isReady;

    private RewardBasedVideoAd rewardBasedVideo;

    private void Start()
    {
        this.RequestRewardBasedVideo();
    }

    public void WatchVideo()
    {
        // When no video has loaded yet, nothing happens.
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            this.RequestRewardBasedVideo();
        }

    }

    private void RequestRewardBasedVideo()
    {
        this.rewardBasedVideo = RewardBasedVideoAd.Instance;
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, "YOUR_ADMOB_REWARDED_AD_UNIT_ID");
        // Instance returns the same singleton each time, so subscribing on every request would
        // stack duplicate handlers.
        if (!rewardBasedEventHandlersSet)
        {
            rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
            rewardBasedEventHandlersSet = true;
        }
    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        // Logs whether the next video is already loaded when the reward arrives; no reward is
        // granted here.
        print(rewardBasedVideo.IsLoaded());
    }

    public Boolean isLoaded () {
		if (rewardBasedVideo.IsLoaded()) {
	  		isReady = true;
		} else {
			isReady = false;
		}
		return isReady;
	}
}
