/*
 * Contract for a platform ad loader: LoadAd takes an AdRequest, and the outcome is reported
 * through one of two events.
 */
using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    public interface IAdLoaderClient
    {
        // AdLoader events

        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        // Ad loading

        void LoadAd(AdRequest request);
    }
}
