// Stand-in for the ad services: the `admob` plug-in and Unity's video ads (UnityEngine.Advertisements).
// No ad is fetched or shown; the plug-in keeps what it was asked and prints each call.
namespace admob
{
    public enum AdSize { SmartBanner }

    public enum AdPosition { TOP_CENTER, TOP_LEFT, BOTTOM_CENTER }

    public class Admob
    {
        static Admob instance;
        public bool bannerShown;
        public AdPosition bannerPosition;
        public bool interstitialLoaded;

        public static Admob Instance() { return instance ?? (instance = new Admob()); }

        public void initAdmob(string bannerId, string interstitialId) { Print("initAdmob " + bannerId + " " + interstitialId); }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY)
        {
            bannerShown = true;
            bannerPosition = position;
            Print("banner shown at " + position);
        }

        public void removeBanner()
        {
            bannerShown = false;
            Print("banner removed");
        }

        public bool isInterstitialReady() { return interstitialLoaded; }

        public void loadInterstitial()
        {
            interstitialLoaded = true;
            Print("interstitial loaded");
        }

        public void showInterstitial()
        {
            interstitialLoaded = false;
            Print("interstitial shown");
        }

        static void Print(string line) { UnityEngine.Engine.Log("ad: " + line); }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        // No video-ad service here: never ready, so Show is never reached.
        public static bool IsReady() { return false; }
        public static void Show() { }
    }
}
