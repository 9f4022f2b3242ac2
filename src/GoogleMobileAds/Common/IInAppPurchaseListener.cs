using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // IInAppPurchaseListener is the C# client interface for registering in-app
    // purchase related callbacks. This behavior is only applicable to the Android
    // platform and has no bearing on iOS.
    internal interface IInAppPurchaseListener
    {
        // Called when an InAppPurchase has been successfully completed.
        void FireOnInAppPurchaseFinished(IInAppPurchaseResult result);

        // Called to validate an in-app purchase.
        bool FireIsValidPurchase(string sku);
    }
}
