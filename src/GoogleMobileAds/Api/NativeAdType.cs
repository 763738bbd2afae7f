namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the available Native ad types.
    /// </summary>
    public enum NativeAdType
    {
        CustomTemplate
    }
}
