// Stand-ins for the Google Mobile Ads types that src/GoogleMobileAds names. The ad service is not
// rebuilt: these are empty, only so that those interfaces compile.
namespace GoogleMobileAds.Api
{
    public class AdRequest { }
    public class AdFailedToLoadEventArgs { }
    public class CustomNativeEventArgs { }
}
