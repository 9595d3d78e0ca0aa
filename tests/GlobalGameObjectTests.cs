using UnityEngine;
using Xunit;

public class GlobalGameObjectJobs : Launched
{
    [Fact]
    public void FirstLaunchWritesTheDefaults()
    {
        // Launched deleted every PlayerPrefs entry before loading, so these values can only be the
        // defaults written at startup.
        Assert.Equal(100, PlayerPrefs.GetInt("ourCoins"));
        Assert.Equal(new[] { 2000, 3000, 4000 }, new[] { PlayerPrefs.GetInt("coinsRequiredForCar_1"), PlayerPrefs.GetInt("coinsRequiredForCar_2"), PlayerPrefs.GetInt("coinsRequiredForCar_3") });
        Assert.Equal(new[] { 1, 0, 0 }, new[] { PlayerPrefs.GetInt("car1unlocked"), PlayerPrefs.GetInt("car2unlocked"), PlayerPrefs.GetInt("car3unlocked") });
    }

    [Fact]
    public void SecondLaunchKeepsWhatThePlayerSaved()
    {
        PlayerPrefs.SetInt("ourCoins", 5000);
        PlayerPrefs.SetInt("car2unlocked", 1);
        // Quit saves PlayerPrefs, and Load(0) then builds a fresh startup object, which must not
        // overwrite the saved 5000 coins or the unlocked car 2.
        Engine.Quit();
        Engine.Load(0);
        Assert.Equal(5000, PlayerPrefs.GetInt("ourCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("car2unlocked"));
    }

    [Fact]
    public void StartUpShowsTheBannerAndLoadsEveryAd()
    {
        Assert.Contains("AdMob banner admob-banner-id shown", Printed(() =>
        {
            Engine.Quit();
            // Clearing after Quit leaves only what this new startup caches, which must be these
            // six placements.
            AdStandIn.filled.Clear();
            Engine.Load(0);
            Engine.Frame();
        }));
        Assert.True(AdStandIn.filled.SetEquals(new[] { "UnityAds video", "Chartboost interstitial LevelComplete", "AdMob admob-interstitial-id", "Leadbolt inapp", "Leadbolt video", "Chartboost rewarded video GameScreen" }));
    }

    [Fact]
    public void InterstitialFallsBackFromChartboostToLeadboltToVideo()
    {
        Assert.Contains("Chartboost interstitial LevelComplete shown", Printed(Global.showInterstitialAd));
        AdStandIn.filled.Remove("Chartboost interstitial LevelComplete");
        Assert.Contains("Leadbolt inapp shown", Printed(Global.showInterstitialAd));
        AdStandIn.filled.Remove("Leadbolt inapp");
        Assert.Contains("UnityAds video shown", Printed(Global.showInterstitialAd));
    }

    [Fact]
    public void VideoFallsBackFromUnityAdsToChartboostToLeadbolt()
    {
        // The single UnityAds video filled at startup is used up here, so the next call has to
        // fall back to Chartboost.
        Assert.Contains("UnityAds video shown", Printed(Global.showVideoAd));
        Assert.Contains("Chartboost rewarded video GameScreen shown", Printed(Global.showVideoAd));
        AdStandIn.filled.Remove("Chartboost rewarded video GameScreen");
        Assert.Contains("Leadbolt video shown", Printed(Global.showVideoAd));
        AdStandIn.filled.Remove("Leadbolt video");
        // Once all three networks are empty, nothing is shown.
        Assert.DoesNotContain("shown", Printed(Global.showVideoAd));
    }

    [Fact]
    public void AdmobInterstitialIsShownOnceLoaded()
    {
        Assert.Contains("AdMob admob-interstitial-id shown", Printed(Global.showAdmobInterstitial));
        // The first show used up the only AdMob load, so the second call prints nothing.
        Assert.Empty(Printed(Global.showAdmobInterstitial));
    }
}
