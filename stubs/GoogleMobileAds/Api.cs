// Stand-in for the Google Mobile Ads SDK's API (an ad service, not rebuilt; no network): every ad
// takes its client from the game's GoogleMobileAdsClientFactory.
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			// A test device changes only what a real ad server would fill.
			public Builder AddTestDevice(string deviceId) => this;
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class BannerView : IAdListener
	{
		IGoogleMobileAdsBannerClient client;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) => client.LoadAd(request);
		public void Show() => client.ShowBannerView();
	}

	public class InterstitialAd : IAdListener
	{
		IGoogleMobileAdsInterstitialClient client;

		public InterstitialAd(string adUnitId)
		{
			client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) => client.LoadAd(request);
		public bool IsLoaded() => client.IsLoaded();
		public void Show() => client.ShowInterstitial();
		public void Destroy() => client.DestroyInterstitial();
	}
}

namespace GoogleMobileAds.Common
{
	using Api;

	// What a client tells of its ad; nothing in the game listens.
	public interface IAdListener { }

	internal interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
	}
}
