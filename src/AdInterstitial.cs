/*
 * Keeps one instance alive across scene loads and manages an AdMob interstitial ad.
 * RequestInterstitial must run first: it discards any earlier ad, creates a new one from unitId
 * and starts loading it, adding a test device in debug builds. ShowInterstitial does nothing until
 * that load finishes.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdInterstitial : MonoBehaviour {
   
    public static AdInterstitial ins;

    public string unitId;
    //広告ユニットID

    private InterstitialAd interstitialAd;
    //インスタンス

    void Awake() {
        // The first instance takes the static slot and survives scene changes; any later copy
        // removes its own GameObject.
        if (AdInterstitial.ins == null) {
            AdInterstitial.ins = this;
            DontDestroyOnLoad(gameObject);
        } else if (AdInterstitial.ins != this) {
            Destroy(gameObject);
        }
    }

    public void RequestInterstitial() {
        if (string.IsNullOrEmpty(unitId)) return;

        // The previous ad is destroyed before it is replaced.
        if (interstitialAd != null) {
            interstitialAd.Destroy();
            interstitialAd = null;
        }
        //広告インスタンスの生成
        interstitialAd = new InterstitialAd(unitId);
        //リクエスト設定

        var request = new AdRequest.Builder();
        if (Debug.isDebugBuild) {
            //テストデバイス設定
            request.AddTestDevice(AdCommon.DeviceIdForAdmob);
        }
        //リクエストを送る
        interstitialAd.LoadAd(request.Build());
    }

    public void ShowInterstitial(){
        if (interstitialAd == null) return;
        if (interstitialAd.IsLoaded()) {
            //インタースティシャル広告を出す
            interstitialAd.Show();
        }
    }
}
