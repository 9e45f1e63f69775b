// Stand-in for the AdMob SDK (GoogleMobileAds): no network and nothing drawn. Each call that
// AdsManager and adInitialize make is kept in MobileAds.Log for the host to read.
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static readonly List<string> Log = new List<string>();
        public static void Initialize(string appId) => Log.Add("initialised " + appId);
    }

    public enum AdSize { Banner, MediumRectangle }
    public enum AdPosition { Bottom, Center }

    public class AdRequest { }

    public class BannerView
    {
        readonly string ad;
        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { ad = adSize + " " + adUnitId; }
        public void LoadAd(AdRequest request) => MobileAds.Log.Add(ad + " loaded");
        public void Show() => MobileAds.Log.Add(ad + " shown");
        public void Hide() => MobileAds.Log.Add(ad + " hidden");
    }

    public class InterstitialAd
    {
        readonly string ad;
        public InterstitialAd(string adUnitId) { ad = "Interstitial " + adUnitId; }
        public void LoadAd(AdRequest request) => MobileAds.Log.Add(ad + " loaded");
        public void Show() => MobileAds.Log.Add(ad + " shown");
    }
}
