// Stand-in for the ad network's interstitial: no network; a request loads at once and showing
// prints a line. The host reads the last ad made from InterstitialAd.last.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class InterstitialAd
    {
        public static InterstitialAd last;
        public readonly string adUnitId;
        public bool loaded, shown, destroyed;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; last = this; }
        public void LoadAd(AdRequest request) => loaded = !destroyed;
        public bool IsLoaded() => loaded;
        public void Show() { shown = true; System.Console.WriteLine("Interstitial ad shown: " + adUnitId); }
        public void Destroy() { destroyed = true; loaded = false; }
    }
}
