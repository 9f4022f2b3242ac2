namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Result handed to IInAppPurchaseHandler.OnInAppPurchaseFinished; call FinishPurchase to
    /// complete or consume the purchase.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Finishes the purchase associated with the receiver. For managed
        /// products, this will consume the purchase associated with the
        /// receiver.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Product Id of the purchase details associated with the receiver;
        /// this content is identical for iOS and Android.
        /// </summary>
        string ProductId { get; }
    }
}
