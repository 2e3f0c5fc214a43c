using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface is required for any class that wishes to provide the underlying
    /// banner ad functionality for BannerView.
    /// </summary>
    public interface IBannerClient
    {
        /// <summary>
        /// Called when a banner ad is received and loaded successfully.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Called with an error code when an ad request fails. 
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
        /// Creates the banner view.
        /// </summary>
        /// <param name="adUnitId">The unit identifier for the ad unit.</param>
        /// <param name="adSize">Ad size, either banner or smart banner.</param>
        /// <param name="position">Position of the ads on the screen.</param> 
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Creates the banner view.
        /// </summary>
        /// <param name="adUnitId">The unit identifier for the ad unit.</param>
        /// <param name="adSize">Ad size, either banner or smart banner.</param>
        /// <param name="x">X-coordinate for location of ad.</param>
        /// <param name="y">Y-coordinate for location of ad.</param>
        void CreateBannerView(string adUnitId, AdSize adSize, int x, int y);

        /// <summary>
        /// Loads a new banner ad.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);

        /// <summary>
        /// Shows the banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        /// Hides the banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        /// Destroys the banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
