namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// Processes InApp purchase.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Gets the Android license public key from the Google Play dev. console.
        /// </summary>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Processes the completed purchase.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Determines if the sku corresponds with a valid purchase.
        /// </summary>
        bool IsValidPurchase(string sku);
    }
}
