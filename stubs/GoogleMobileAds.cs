// Stand-in for the AdMob SDK (GoogleMobileAds.Api): no ad service. An ad is loaded once requested;
// Show prints one line and uses it up, and a rewarded video pays its reward.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class Reward { }

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

		public void LoadAd(AdRequest request) => loaded = true;

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Console.WriteLine("[AdMob] interstitial ad shown: " + adUnitId);
		}
	}

	public class RewardBasedVideoAd
	{
		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

		public event EventHandler<Reward> OnAdRewarded;
		string adUnitId;

		public void LoadAd(AdRequest request, string adUnitId) => this.adUnitId = adUnitId;
		public bool IsLoaded() => adUnitId != null;

		public void Show()
		{
			if (!IsLoaded())
				return;
			Console.WriteLine("[AdMob] rewarded video shown: " + adUnitId);
			adUnitId = null;
			OnAdRewarded?.Invoke(this, new Reward());
		}
	}
}
