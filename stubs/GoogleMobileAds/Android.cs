// Stand-in for the Google Mobile Ads SDK's Android clients (an ad service, not rebuilt; no
// network): a loaded ad counts as filled, and showing one writes a line through Debug.Log.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Android
{
	internal class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		string unitId;
		bool loaded;

		public AndroidBannerClient(IAdListener listener) { }

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position) => unitId = adUnitId;
		public void LoadAd(AdRequest request) => loaded = true;

		public void ShowBannerView()
		{
			if (loaded)
				Debug.Log("[ad] banner " + unitId + " shown");
		}

		public void HideBannerView() { }
		public void DestroyBannerView() => loaded = false;
	}

	internal class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		string unitId;
		bool loaded;

		public AndroidInterstitialClient(IAdListener listener) { }

		public void CreateInterstitialAd(string adUnitId) => unitId = adUnitId;
		public void LoadAd(AdRequest request) => loaded = true;
		public bool IsLoaded() => loaded;

		// An interstitial shows once; another needs a new load.
		public void ShowInterstitial()
		{
			Debug.Log("[ad] interstitial " + unitId + " shown");
			loaded = false;
		}

		public void DestroyInterstitial() => loaded = false;
	}
}
