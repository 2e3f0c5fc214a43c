namespace GoogleMobileAds.Common
{
    /// <summary>
    /// This interface is required for any class that wishes to provide the underlying Mobile Ads
    /// functionality for <see cref="GoogleMobileAds.Api.MobileAds"/>.
    /// </summary>
    public interface IMobileAdsClient
    {
        /// <summary>
        /// Initialize the Google Mobile Ads SDK with the specified app id.
        /// </summary>
        /// <param name="appId">App identifier.</param>
        void Initialize(string appId);
    }
}
