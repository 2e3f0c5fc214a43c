using System.Collections.Generic;

namespace GoogleMobileAds.Common
{    
    /// <summary>
    /// Access to one loaded custom native template ad. Assets are read by key, and
    /// GetAvailableAssetNames lists the keys that GetText and GetImageByteArray accept.
    /// PerformClick and RecordImpression report user interaction back through the platform SDK, and
    /// GetTemplateId tells which template the ad was loaded with.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Returns the unique template id used to identify which type of ad was loaded back in the
        /// onCustomNativeTemplateAdLoaded event.
        /// </summary>
        /// <returns>The template id.</returns>
        string GetTemplateId();

        /// <summary>
        /// Returns the raw image bytes of an image asset given the asset's key value from the native
        /// custom template ad.
        /// </summary>
        /// <returns>The image byte array.</returns>
        /// <param name="key">Key.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Returns a list of all available asset names.
        /// </summary>
        /// <returns>The available asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Returns the given text associated with the given key.
        /// </summary>
        /// <returns>The text.</returns>
        /// <param name="key">Key.</param>
        string GetText(string key);

        /// <summary>
        /// Performs a click on a given asset name.
        /// </summary>
        /// <description>
        /// This helps AdMob guarantee against false-positives by using the actual platform's ad
        /// SDK.
        /// </description>
        /// <param name="assetName">The asset name.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records a custom impression by hooking into the platform's ad SDK record impression
        /// method.
        /// </summary>
        void RecordImpression();
    }
}
