using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    // The IGoogleMobileAdsBannerClient defines methods for a single banner ad
    // which will appear in a system-defined location on the appliation's UI.
    internal interface IGoogleMobileAdsBannerClient
    {
        // Create a BannerView to display an ad on the device.
        void CreateBannerView(string adUnitId, AdSize adSize,
                              AdPosition position);

        // Load an ad on the banner view.
        void LoadAd(AdRequest request);

        // Shows the banner view on the screen.
        void ShowBannerView();

        // Hides the banner view from the screen.
        void HideBannerView();

        // Destroys the banner view.
        void DestroyBannerView();
    }
}
