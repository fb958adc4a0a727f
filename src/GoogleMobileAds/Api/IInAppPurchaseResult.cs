namespace GoogleMobileAds.Api
{
    using GoogleMobileAds.Common;

    /// <summary>
    /// Result of an InApp purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the Product Id in the result.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Finishes the InApp purchase.
        /// </summary>
        void FinishPurchase();
    }
}
