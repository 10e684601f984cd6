/*
 * Builds the banner and interstitial ad clients, each wired to the given listener. Both methods
 * return the Android client types, with no platform check.
 */
namespace GoogleMobileAds
{
    using Common;

    class GoogleMobileAdsClientFactory
    {
        internal static IGoogleMobileAdsBannerClient GetGoogleMobileAdsBannerClient(
				IAdListener listener)
        {
            return new Android.AndroidBannerClient(listener);
        }

        internal static IGoogleMobileAdsInterstitialClient GetGoogleMobileAdsInterstitialClient(
				IAdListener listener)
        {
            return new Android.AndroidInterstitialClient(listener);
        }
        
    }
}
