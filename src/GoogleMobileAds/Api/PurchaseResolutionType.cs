namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The result of attempting to resolve an InApp purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failed to resolve purchase.
        /// </summary>
        Failure,

        /// <summary>
        /// Resolved purchase successfully.
        /// </summary>
        Success,

        /// <summary>
        /// User has cancelled purchase.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Product is not a valid item for sale.
        /// </summary>
        InvalidProduct
    }
}
