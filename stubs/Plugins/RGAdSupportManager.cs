// Stands in for the RG plugins SDK's ad support (video reward and interstitial ads): no ad is shown and nothing is rewarded.
using System;

public static class RGAdSupportManager
{
	public static void ShowVideoRewardAd(string placement, Action<bool> onFinished = null)
	{
		UnityEngine.Debug.Log("RGAdSupportManager.ShowVideoRewardAd(" + placement + "): no ad here, no reward");
	}

	public static void ShowInterstitialAd(string placement, Action onClosed = null)
	{
		UnityEngine.Debug.Log("RGAdSupportManager.ShowInterstitialAd(" + placement + "): no ad here");
	}
}
