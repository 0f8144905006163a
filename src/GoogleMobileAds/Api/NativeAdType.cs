namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines a native ad format.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Ad format with a custom template defined in the console.
        /// </summary>
        CustomTemplate
    }
}
