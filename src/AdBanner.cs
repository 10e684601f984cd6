using UnityEngine;
using GoogleMobileAds.Api;

public class AdBanner : MonoBehaviour {

    public string unitId;
    //広告ユニットID

    private BannerView bannerView;
    //インスタンス

    public void ShowBanner() {
        // Without a unit ID nothing is requested or shown.
        if (string.IsNullOrEmpty(unitId)) return;

        if (bannerView == null) {
            //広告インスタンスの生成
            bannerView = new BannerView(unitId, AdSize.Banner, AdPosition.Bottom);
            //リクエスト設定
            var request = new AdRequest.Builder();
            if (Debug.isDebugBuild) {
                //テストデバイス設定
                request.AddTestDevice(AdCommon.DeviceIdForAdmob);
            }
            //リクエストを送る
            bannerView.LoadAd(request.Build());
        }
        //バナー広告を出す
        bannerView.Show();
    }
}
