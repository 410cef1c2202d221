// Stand-ins for the three ad networks' SDKs that AdsHandler asks for ads (Unity Ads, Chartboost
// and an interstitial network): ad services are not rebuilt here. Each shows nothing and prints
// which network was asked.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show() => Console.WriteLine("ad unity");
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation();
    }

    public static class Chartboost
    {
        public static void showInterstitial(CBLocation location) => Console.WriteLine("ad chartboost");
    }
}

public static class InterstitialAd
{
    public static void Show() => Console.WriteLine("ad interstitial");
}
