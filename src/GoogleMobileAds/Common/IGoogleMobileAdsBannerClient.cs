/*
 * Declares banner operations: making a view from a unit id, size and position, loading an
 * AdRequest, then showing, hiding or destroying it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // An interface for creating BannerViews.
    internal interface IGoogleMobileAdsBannerClient
    {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
