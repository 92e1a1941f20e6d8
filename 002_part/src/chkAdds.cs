/*
 * Picks one ad to show from sibling components on the same GameObject, preferring Unity Ads and
 * falling back to a Heyzap interstitial.
 */
using UnityEngine;

public class chkAdds : MonoBehaviour {
	private UnityAd UnityAdComponent;
	private HeyzapM HeyzapComponent;
	private RewardAD RewardAdComponent;

	private void Start () {
		// GetComponent looks only on this GameObject, so the ad components must be attached there.
		UnityAdComponent =  GetComponent<UnityAd> ();
		HeyzapComponent = GetComponent<HeyzapM>();
		RewardAdComponent = GetComponent<RewardAD> ();
	}

	public void checkAdStatus () {
		if (UnityAdComponent.isLoaded()) {
			UnityAdComponent.ShowAd();
		} else if (HeyzapComponent.isLoaded()) {
			HeyzapM.ShowHeyzapInterstitial();
		}
	}
}
