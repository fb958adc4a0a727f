namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// Represents custom InApp purchase.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product ID for this InApp purchase.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the given resolution with the <c>InAppPurchaseUtil</c>.
        /// <see cref="GoogleMobileAds.Api.PurchaseResolutionType"/>.
        /// </summary>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
