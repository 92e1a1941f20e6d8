/*
 * Initializes Unity Ads when the platform supports it and shows an ad on request, waiting in a
 * coroutine until one is ready. A finished view sets the static isReset flag, which other code can
 * read.
 */
using UnityEngine;
using System;
using System.Collections;

using UnityEngine.Advertisements;

public class UnityAd : MonoBehaviour
{
    public static bool isReset = false;
    public bool enableTestMode;
	public string gameId = "YOUR_UNITY_ADS_GAME_ID";
	public Boolean isReady;

	private void Start () {
		if (Advertisement.isSupported) {
			Advertisement.Initialize (gameId, enableTestMode);
		}
	}

	public void ShowAd () {
		StartCoroutine (CheckAdStatus ());
	}

	private IEnumerator CheckAdStatus() {
		// Polls once per frame; if no ad ever becomes ready, the coroutine keeps waiting.
		while (!Advertisement.IsReady()) {
			yield return null;
		}
		if (Advertisement.IsReady ()) {				
			ShowOptions options = new ShowOptions();
			// The handler is attached through the options, so it receives the result of this
			// particular showing.
			options.resultCallback = AdCallbackHandler;
            if (Advertisement.IsReady())
            {
                Advertisement.Show(options);
            }
        }
	}

	public Boolean isLoaded () {
		if (Advertisement.IsReady()) {
	  		isReady = true;
		} else {
			isReady = false;
		}
		return isReady;
	}

	private void AdCallbackHandler(ShowResult result) {
		switch (result) {
		case ShowResult.Failed:
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Finished:
			// Only a completed view sets the flag; failed or skipped results leave it as it was,
			// and nothing here clears it.
			isReset = true;
			break;
		}
	}
}
