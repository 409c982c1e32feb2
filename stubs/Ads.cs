// Plain stand-ins for the ad services (Google Mobile Ads, Unity Ads, Chartboost): each call prints
// one line and shows nothing. Unity Ads is supported but never ready, so ShowUnityAd falls back
// to the interstitial, which shows once per load.
using System;

namespace GoogleMobileAds.Api
{
    public enum AdPosition { Top, Bottom }

    public class AdSize
    {
        readonly string name;
        AdSize(string name) { this.name = name; }
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");
        public override string ToString() { return name; }
    }

    public class AdRequest
    {
        public bool ChildDirected { get; private set; }
        public class Builder
        {
            bool child;
            public Builder TagForChildDirectedTreatment(bool value) { child = value; return this; }
            public AdRequest Build() { return new AdRequest { ChildDirected = child }; }
        }
    }

    public class BannerView
    {
        readonly string id;
        public BannerView(string adUnitId, AdSize size, AdPosition position)
        {
            id = adUnitId;
            Console.WriteLine("ad: banner " + id + " " + size + " " + position);
        }
        public void LoadAd(AdRequest request) { Console.WriteLine("ad: banner " + id + " load, child-directed " + request.ChildDirected); }
        public void Show() { Console.WriteLine("ad: banner " + id + " show"); }
        public void Hide() { Console.WriteLine("ad: banner " + id + " hide"); }
    }

    public class InterstitialAd
    {
        readonly string id;
        bool loaded;
        public InterstitialAd(string adUnitId) { id = adUnitId; Console.WriteLine("ad: interstitial " + id); }
        public void LoadAd(AdRequest request) { loaded = true; Console.WriteLine("ad: interstitial " + id + " load, child-directed " + request.ChildDirected); }
        public void Show() { Console.WriteLine("ad: interstitial " + id + (loaded ? " show" : " not loaded")); loaded = false; }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// Always true in this stub, whatever the platform, unlike Unity Ads, which reports support
        /// by platform.
        /// </summary>
        public static bool isSupported { get { return true; } }
        public static void Initialize(string gameId) { Console.WriteLine("ad: unity ads initialize " + gameId); }
        /// <summary>
        /// Always false in this stub, so Show is never reached through a readiness check, unlike
        /// Unity Ads, which returns true once an ad has loaded.
        /// </summary>
        public static bool IsReady() { return false; }
        public static void Show() { Console.WriteLine("ad: unity ads show"); }
    }
}

namespace ChartboostSDK
{
    public class CBLocation
    {
        readonly string name;
        CBLocation(string name) { this.name = name; }
        public static readonly CBLocation Default = new CBLocation("Default");
        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        public static void cacheInterstitial(CBLocation location) { Console.WriteLine("ad: chartboost cache " + location); }
        public static void showInterstitial(CBLocation location) { Console.WriteLine("ad: chartboost show " + location); }
    }
}
