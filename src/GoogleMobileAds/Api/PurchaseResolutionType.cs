namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Describes the result of an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        Failure,

        Success,

        Cancelled,

        InvalidProduct
    }
}
