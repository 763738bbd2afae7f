/*
 * Ad loader contract: LoadAd takes an AdRequest, and the outcome arrives as a failure event or a
 * custom native template event.
 */
using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Client interface for an AdLoader.
    /// </summary>
    internal interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> onCustomNativeTemplateAdLoaded;
        void LoadAd(AdRequest request);
    }
}
