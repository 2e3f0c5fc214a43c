using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface is required for any class that wishes to provide the underlying ad loading
    /// functionality for AdLoader.
    /// </summary>
    public interface IAdLoaderClient
    {
        /// <summary>
        /// Called when a native custom template ad is successfully received and is ready to be shown.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Called when a native custom template ad has failed to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Requests a new native ad.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);
    }
}
