namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by the user to provide a callback for custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called with each custom in-app purchase to process.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
