/*
 * Declares interstitial operations: making one from a unit id, loading an AdRequest, querying
 * IsLoaded, showing and destroying it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // An interface for creating InterstitialAds.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
