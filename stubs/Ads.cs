// Stand-ins for the four ad networks (AdMob, Chartboost, Leadbolt, Unity Ads): only the members the
// game's scripts call. Each network always has an ad: a cache or load request fills that placement,
// a show uses it up, and nothing refills by itself. Each cache and show is printed as one line.
using System;
using System.Collections.Generic;

public static class AdStandIn
{
    public static readonly HashSet<string> filled = new HashSet<string>(); // "<network> <placement>"

    public static void Cache(string placement)
    {
        filled.Add(placement);
        Console.WriteLine(placement + " cached");
    }

    // false when the placement holds no ad
    public static bool Show(string placement)
    {
        if (!filled.Remove(placement)) return false;
        Console.WriteLine(placement + " shown");
        return true;
    }
}

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

    public enum AdPosition { Top }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class BannerView
    {
        readonly string adUnitId;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }

        /// <summary>
        /// Printing the banner as shown at once, with the size and position ignored, differs from
        /// the AdMob plugin, where LoadAd only starts an asynchronous request and the banner
        /// appears later.
        /// </summary>
        public void LoadAd(AdRequest request) { Console.WriteLine("AdMob banner " + adUnitId + " shown"); }
    }

    public class InterstitialAd
    {
        readonly string placement;

        public InterstitialAd(string adUnitId) { placement = "AdMob " + adUnitId; }

        public void LoadAd(AdRequest request) { AdStandIn.Cache(placement); }

        public bool IsLoaded() { return AdStandIn.filled.Contains(placement); }

        public void Show() { AdStandIn.Show(placement); }
    }
}

namespace ChartboostSDK
{
    public enum CBLocation { GameScreen, LevelComplete }

    public enum CBImpressionError { }

    public static class Chartboost
    {
#pragma warning disable 67 // events the stand-in never raises
        public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial, didFailToLoadMoreApps,
            didFailToLoadRewardedVideo, didFailToLoadInPlay;
        public static event Action<CBLocation> didDismissInterstitial, didCloseInterstitial, didClickInterstitial,
            didCacheInterstitial, didDisplayInterstitial, didDismissMoreApps, didCloseMoreApps, didClickMoreApps,
            didCacheMoreApps, didDisplayMoreApps, didDismissRewardedVideo, didCloseRewardedVideo, didClickRewardedVideo,
            didCacheRewardedVideo, didDisplayRewardedVideo, didCacheInPlay, willDisplayVideo;
        public static event Func<CBLocation, bool> shouldDisplayInterstitial, shouldDisplayMoreApps, shouldDisplayRewardedVideo;
        public static event Action<CBLocation, int> didCompleteRewardedVideo;
        public static event Action didPauseClickForConfirmation;
#pragma warning restore 67

        public static void cacheInterstitial(CBLocation location)
        {
            AdStandIn.Cache("Chartboost interstitial " + location);
            didCacheInterstitial?.Invoke(location);
        }

        public static bool hasInterstitial(CBLocation location) { return AdStandIn.filled.Contains("Chartboost interstitial " + location); }

        public static void showInterstitial(CBLocation location)
        {
            show("Chartboost interstitial " + location, location, shouldDisplayInterstitial, didDisplayInterstitial);
        }

        public static void cacheRewardedVideo(CBLocation location)
        {
            AdStandIn.Cache("Chartboost rewarded video " + location);
            didCacheRewardedVideo?.Invoke(location);
        }

        public static bool hasRewardedVideo(CBLocation location) { return AdStandIn.filled.Contains("Chartboost rewarded video " + location); }

        public static void showRewardedVideo(CBLocation location)
        {
            show("Chartboost rewarded video " + location, location, shouldDisplayRewardedVideo, didDisplayRewardedVideo);
        }

        // a cached ad is shown when the game's shouldDisplay handler lets it
        static void show(string placement, CBLocation location, Func<CBLocation, bool> shouldDisplay, Action<CBLocation> didDisplay)
        {
            if (AdStandIn.filled.Contains(placement) && shouldDisplay?.Invoke(location) != false && AdStandIn.Show(placement))
            {
                didDisplay?.Invoke(location);
            }
        }
    }
}

namespace AppTrackerUnitySDK
{
    // Leadbolt
    public static class AppTrackerAndroid
    {
        public static void startSession(string appId) { }

        public static void loadModuleToCache(string placement) { AdStandIn.Cache("Leadbolt " + placement); }

        public static bool isAdReady(string placement) { return AdStandIn.filled.Contains("Leadbolt " + placement); }

        public static void loadModule(string placement) { AdStandIn.Show("Leadbolt " + placement); }
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// Fixed to true here, while Unity Ads reports support only on the platforms it runs on.
        /// </summary>
        public static bool isSupported = true;

        // fills one video
        public static void Initialize(string appId) { AdStandIn.Cache("UnityAds video"); }

        /// <summary>
        /// Here a video is ready as soon as Initialize has run, and no other call fills one; in
        /// Unity Ads, readiness follows an asynchronous download after Initialize.
        /// </summary>
        public static bool IsReady() { return AdStandIn.filled.Contains("UnityAds video"); }

        public static void Show() { AdStandIn.Show("UnityAds video"); }
    }
}
