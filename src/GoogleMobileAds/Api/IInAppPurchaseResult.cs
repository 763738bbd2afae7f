/*
 * A completed purchase that exposes its product id and is finalized through FinishPurchase.
 */
namespace GoogleMobileAds.Api
{
    public interface IInAppPurchaseResult
    {
        string ProductId { get; }

        void FinishPurchase();
    }
}
