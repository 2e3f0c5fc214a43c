using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface is required for any class that wishes to provide the underlying
    /// native advanced ad functionality for NativeExpressAdView.
    /// </summary>
    public interface INativeExpressAdClient
    {
        /// <summary>
        /// Called when the native platform has received an ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Called when an error has occurred.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Called when an ad opens an overlay that covers the screen.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Called when the user is about to return to the application after tapping on an ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Called when an ad leaves the application (e.g., to go to the browser).
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        /// <summary>
        /// Creates the native express ad view.
        /// </summary>
        /// <param name="adUnitId">The unit identifier for the ad unit.</param>
        /// <param name="adSize">Size of ad, either banner or smart banner.</param>
        /// <param name="position">Position of the ads on the screen.</param>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Creates the native express ad view.
        /// </summary>
        /// <param name="adUnitId">The unit identifier for the ad unit.</param>
        /// <param name="adSize">Size of ad, either banner or smart banner.</param>
        /// <param name="x">X-coordinate for location of ad.</param>
        /// <param name="y">Y-coordinate for location of ad.</param>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        /// <summary>
        /// Loads the native express ad.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the ad.
        /// </summary>
        void ShowNativeExpressAdView();

        /// <summary>
        /// Hides the ad.
        /// </summary>
        void HideNativeExpressAdView();

        /// <summary>
        /// Destroys the ad.
        /// </summary>
        void DestroyNativeExpressAdView();
    }
}
