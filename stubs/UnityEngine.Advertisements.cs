// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): no ad service; ready once
// initialized, and Show prints one line, marked when initialized in test mode, and reports the ad
// as watched to the end.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		public static bool isSupported = true;
		public static bool isInitialized;
		static bool testMode;

		public static void Initialize(string gameId, bool testMode)
		{
			isInitialized = true;
			Advertisement.testMode = testMode;
		}

		public static bool IsReady() => isInitialized;

		public static void Show(ShowOptions options)
		{
			Console.WriteLine("[Unity Ads] video ad shown" + (testMode ? " (test mode)" : ""));
			options.resultCallback?.Invoke(ShowResult.Finished);
		}
	}
}
