// Stand-ins for the Google Mobile Ads types that the ad client interfaces name; ads are not served here.
namespace GoogleMobileAds.Api
{
    public class AdSize
    {
    }

    public class AdRequest
    {
    }
}
