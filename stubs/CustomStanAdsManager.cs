// Stand-in for the interstitial ad service, not the service itself: no ad is fetched or shown,
// a line tells what would have happened.
using UnityEngine;

public static class CustomStanAdsManager
{
    static bool isInterstitialReady;

    /// <summary>
    /// Readies one interstitial.
    /// </summary>
    public static void LoadInterstitial()
    {
        isInterstitialReady = true;
    }

    /// <summary>
    /// Shows the ready interstitial and uses it up.
    /// </summary>
    public static void ShowInterstitial()
    {
        Debug.Log(isInterstitialReady ? "Interstitial shown" : "No interstitial was ready");
        isInterstitialReady = false;
    }
}
