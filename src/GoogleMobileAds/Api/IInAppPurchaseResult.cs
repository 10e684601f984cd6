/*
 * A finished purchase result, which exposes its product ID and can be finalized.
 */
namespace GoogleMobileAds.Api {
    public interface IInAppPurchaseResult {
        void FinishPurchase();

        string ProductId {
            get;
        }
    }
}
