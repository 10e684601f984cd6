/*
 * Banner ad client contract: create a view from an ad unit ID, size and position, load a request
 * into it, then show, hide or destroy it.
 */
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    internal interface IGoogleMobileAdsBannerClient {
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        void DestroyBannerView();
    }
}
