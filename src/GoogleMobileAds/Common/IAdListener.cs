namespace GoogleMobileAds.Common
{
    // Client interface for C# to register callbacks for a banner ad.
    internal interface IAdListener
    {
        // Called when an ad is successfully retrieved.
        void FireAdLoaded();

        // Called when an ad request failed.
        void FireAdFailedToLoad(string message);      

        // Called when an ad opens an overlay that covers the screen.
        void FireAdOpened();

        // Called when an ad is about to close an overlay that covers the
        // screen.
        void FireAdClosing();

        // Called when an ad is closed and the overlay is removed.
        void FireAdClosed();

        // Called when an ad action will leave the application (e.g. breaking
        // out to the Browser or Play store).
        void FireAdLeftApplication();
    }
}
