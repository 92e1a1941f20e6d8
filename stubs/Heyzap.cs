// Stand-in for the Heyzap ads SDK: no ad service. An interstitial is available once fetched after
// start, until it is shown; a video can be shown once started. Show prints one line.
using System;

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static bool started;

		public static void start(string publisherId, int options) => started = true;
	}

	public static class HZInterstitialAd
	{
		static bool available;

		public static void Fetch() => available = HeyzapAds.started;
		public static bool IsAvailable() => available;

		public static void Show()
		{
			if (!available)
				return;
			available = false;
			Console.WriteLine("[Heyzap] interstitial ad shown");
		}
	}

	public static class HZVideoAd
	{
		public delegate void AdDisplayListener(string adState, string adTag);

		static AdDisplayListener listener;

		public static void SetDisplayListener(AdDisplayListener displayListener) => listener = displayListener;
		public static bool IsAvailable() => HeyzapAds.started;

		public static void Show()
		{
			if (!IsAvailable())
				return;
			Console.WriteLine("[Heyzap] video ad shown");
			listener?.Invoke("show", "default");
		}
	}
}
