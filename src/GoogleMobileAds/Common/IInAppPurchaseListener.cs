/*
 * Internal contract for raising purchase-finished and SKU-validity calls, matching the two methods
 * of IInAppPurchaseHandler.
 */
namespace GoogleMobileAds.Common {
    internal interface IInAppPurchaseListener {
        void FireOnInAppPurchaseFinished(GoogleMobileAds.Api.IInAppPurchaseResult result);
        bool FireIsValidPurchase(string sku);
    }
}
