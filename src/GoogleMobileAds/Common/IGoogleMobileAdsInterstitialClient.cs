using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // The IGoogleMobileAdsInterstitialClient defines methods for an interstitial
    // ad which appears over the application's interface.
    internal interface IGoogleMobileAdsInterstitialClient
    {
        // Create an interstitial ad.
        void CreateInterstitialAd(string adUnitId);

        // Requests new interstitial ad.
        void LoadAd(AdRequest request);

        // Returns true if the interstitial is loaded and ready to be displayed.
        bool IsLoaded();

        // Shows interstitial ad if it is available.
        void ShowInterstitial();

        // Optional. Call when the interstitial should no longer be used.
        void DestroyInterstitial();

        // Sets the parameters necessary to support Google Play's InAppPurchase
        // API. It is not necessary to call this method unless this integration is
        // required.
        void SetInAppPurchaseParams(IInAppPurchaseListener listener,
                                    string androidPublicKey);
    }
}
