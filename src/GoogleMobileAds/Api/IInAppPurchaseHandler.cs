namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines callbacks for various in-app purchase actions.
    /// </summary>
    public interface IInAppPurchaseHandler
    {
        /// <summary>
        /// Gets the public key associated with your APK. This information is
        /// only required if you plan on verifying purchases, but must be
        /// provided in either event.
        /// You can find your public key in the Google Play Developer console.
        /// https://support.google.com/googleplay/android-developer/answer/12140?hl=en
        /// 
        /// If you do not require validation of purchases, you may implement
        /// this function to always return null.
        /// </summary>
        /// <returns>Your Android public key</returns>
        string AndroidPublicKey { get; }

        /// <summary>
        /// Implements a handler for when an in-app purchase has completed. You
        /// may wish to consume the purchase depending on your behavior.
        /// </summary>
        /// <param name="result">Contains helpful metadata for the purchase.</param>
        void OnInAppPurchaseFinished(IInAppPurchaseResult result);

        /// <summary>
        /// (Optional) This function is only called when key validation is
        /// requested.
        /// 
        /// If <c>RequestBuilder.SetInAppPurchaseHandler</c> had a non-null
        /// handler and PublicKey has a non-null return value, implement this
        /// function to check the purchase for validity.
        /// </summary>
        /// <returns><c>true</c> when the purchase is valid for the specified purchased item; else <c>false</c>.</returns>
        /// <param name="sku">Product identifier.</param>
        bool IsValidPurchase(string sku);
    }
}
