namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// As the only member, this is also the value of default(NativeAdType).
        /// </summary>
        CustomTemplate,
        // Only CustomTemplates are supported.
    }
}
