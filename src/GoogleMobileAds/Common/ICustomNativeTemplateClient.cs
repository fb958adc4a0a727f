namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    using System.Collections.Generic;

    /// <summary>
    /// Custom native template client interface.
    /// </summary>
    internal interface ICustomNativeTemplateClient
    {
        /// <summary>
        /// Gets the template identifier.
        /// </summary>
        string GetTemplateId();

        /// <summary>
        /// Gets the bytes array of the image asset.
        /// </summary>
        /// <returns> Bytes of the image asset.</returns>
        /// <param name="key">The asset name.</param>
        byte[] GetImageByteArray(string key);

        /// <summary>
        /// Gets all available asset name.
        /// </summary>
        /// <returns>The available asset names.</returns>
        List<string> GetAvailableAssetNames();

        /// <summary>
        /// Gets the text asset of given key.
        /// </summary>
        /// <returns>The text.</returns>
        /// <param name="key">The asset name.</param>
        string GetText(string key);

        /// <summary>
        /// Trigger the click action of the given asset.
        /// </summary>
        /// <param name="assetName">Asset name.</param>
        void PerformClick(string assetName);

        /// <summary>
        /// Records impression and trigger impression tracking.
        /// </summary>
        void RecordImpression();
    }
}
