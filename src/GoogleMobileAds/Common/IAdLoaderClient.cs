namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    using System;

    /// <summary>
    /// AdLoader Client interface.
    /// </summary>
    internal interface IAdLoaderClient
    {
        /// <summary>
        /// Occurs when an ad failes to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Occurs when a custom native ad that uses a custom native template has
        /// loaded.
        /// </summary>
        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        /// <summary>
        /// Loads the ad.
        /// </summary>
        /// <param name="request">Request.</param>
        void LoadAd(AdRequest request);
    }
}
