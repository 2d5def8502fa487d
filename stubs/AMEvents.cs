// Stand-in for the ad SDK (AMEvents), not the SDK: no ads are had here, so an interstitial shows nothing.
namespace AMEvents
{
    public static class Ad
    {
        public static class Interstitial
        {
            public static void ShowInterstitial() { }
        }
    }
}
