namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Implemented by the user to provide callbacks for default in-app purchases.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Returns false to reject a SKU before the purchase goes ahead.
        /// </summary>
        bool IsValidPurchase(string sku);

        string AndroidPublicKey { get; }
    }
}
