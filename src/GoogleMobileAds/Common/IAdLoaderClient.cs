using System;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // This interface is required for testing the AdLoader using a mock implementation.
    public interface IAdLoaderClient
    {
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Returns nothing, and results arrive through the events, so subscribe first.
        /// </summary>
        void LoadAd(AdRequest request);
    }
}
