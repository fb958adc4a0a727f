namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Native ad type
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Ad with a customizable layout.
        /// </summary>
        CustomTemplate
    }
}
