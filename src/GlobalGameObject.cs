/*
 * Keeps one object alive across scene loads. It writes first-run save data to PlayerPrefs and
 * brokers ads from AdMob, Leadbolt, Unity Ads and Chartboost. Awake keeps a single instance. Start
 * seeds the defaults, opens the Leadbolt session and initialises Unity Ads, then a coroutine shows
 * the AdMob banner and pre-caches interstitials and videos. Menu scripts find the object by name
 * and call showInterstitialAd or showVideoAd, which try the networks in a fixed fallback order and
 * re-cache after showing. Chartboost events are wired in OnEnable and removed in OnDisable; their
 * handlers log, and the should-display ones return true.
 */
using UnityEngine;
using System.Collections;

public class GlobalGameObject : MonoBehaviour {

    //									ADMOB
    //***************************************************************************
    GoogleMobileAds.Api.InterstitialAd interstitial;
    /// <summary>
    /// Replaced by each showAdmobBanner call.
    /// </summary>
    GoogleMobileAds.Api.BannerView bannerView;

    [Header("Android Settings")]
    public bool BraviTix;
    public bool PritaVan;
    public bool CyleTo;

    public string AdmobAndroidBannerID; // your id for admob banner
    public string AdmobAndroidInterstitialID; // your id for admob interstitial
    /// <summary>
    /// Passed to startSession in Start on every launch.
    /// </summary>
    public string LeadboltAndroidID; // your id for leadbolt
    /// <summary>
    /// Used only when Advertisement.isSupported is true in Start.
    /// </summary>
    public string UnityAndroidID; // your id for unity ads
    //***************************************************************************

    private static GlobalGameObject instance = null;

	/// <summary>
	/// DontDestroyOnLoad keeps the first object alive, so reloading the scene that holds it creates
	/// a copy. The copy finds instance already set and destroys itself at once, so its Start never
	/// runs and defaults and ad setup happen a single time.
	/// </summary>
	void Awake ()
	{
		if (instance) {
				DestroyImmediate (gameObject);
		} else {
			DontDestroyOnLoad (gameObject);
			instance = this;
		}
	}
    /// <summary>
    /// First-run defaults are written only when key "123" is missing, and writing them sets "123",
    /// so later launches keep saved coins and unlocks.
    /// </summary>
    void Start()
    {
        if (PlayerPrefs.HasKey("123"))
        {
            // do nothing, not first time
        }
        else
        {

            //coins required to unlock this car is ....
            PlayerPrefs.SetInt("coinsRequiredForCar_1", 2000);
            PlayerPrefs.SetInt("coinsRequiredForCar_2", 3000);
            PlayerPrefs.SetInt("coinsRequiredForCar_3", 4000);


            // Starting balance of 100 coins, below the cheapest seeded price of 2000.
            PlayerPrefs.SetInt("ourCoins", 100);

            PlayerPrefs.SetInt("weather2Unlocked", 0);
            PlayerPrefs.SetInt("weather3Unlocked", 0);
            // Car 1 starts unlocked and cars 2 and 3 locked; SelectCarUIManager builds these keys
            // as "car" + index + "unlocked" and blocks play when the value is 0.
            PlayerPrefs.SetInt("car1unlocked", 1);
            PlayerPrefs.SetInt("car2unlocked", 0);
            PlayerPrefs.SetInt("car3unlocked",  0);
            PlayerPrefs.SetInt("123", 1);
        }

        // Sits outside the first-run branch, so the Leadbolt session starts on every launch.
        AppTrackerUnitySDK.AppTrackerAndroid.startSession(LeadboltAndroidID);
        

        
        
        // On unsupported platforms Unity Ads is not initialised and UnityAndroidID goes unused.
        if (UnityEngine.Advertisements.Advertisement.isSupported)
        {
            UnityEngine.Advertisements.Advertisement.Initialize(UnityAndroidID);
        }

		// Ad creation is deferred to a coroutine instead of running inline in Start.
		StartCoroutine (loadAds ());
        DontDestroyOnLoad(gameObject);
    }



    /// <summary>
    /// Only the kept instance clears the static; a duplicate destroyed in Awake leaves it pointing
    /// at the survivor.
    /// </summary>
    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }
	IEnumerator loadAds(){
		// Waits 0.03 seconds of scaled game time before creating any ad.
		yield return new WaitForSeconds (0.03f);
        
        // The banner is requested before any interstitial or video is cached.
        showAdmobBanner();
       
		loadChartboostInterstitial ();
		loadAdmobInterstitial ();
		loadLeadboltInterstitial ();
		loadLeadboltVideo ();
        loadChartboostVideo();

    }

    /// <summary>
    /// Tries Unity Ads, then a Chartboost rewarded video at GameScreen, then Leadbolt. The Leadbolt
    /// branch also runs when nothing is ready anywhere; in that case it shows nothing and only
    /// requests a new video.
    /// </summary>
    public void showVideoAd()
    {
        // unity ads first
        if (isUnityAdsVideoAvailable())
        {
            showUnityAdsVideo();

        }// chartboost ads next
        else if (ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.GameScreen))
        {
            ChartboostSDK.Chartboost.showRewardedVideo(ChartboostSDK.CBLocation.GameScreen);
            // Caches the next GameScreen video right after showing, so a later call can find one
            // ready.
            loadChartboostVideo();
        }// leadbolt ads will be the last resort
        else
        {
            // loadModule is what puts the cached Leadbolt video on screen; it is only called when
            // isAdReady reports one cached.
            if (AppTrackerUnitySDK.AppTrackerAndroid.isAdReady("video"))
            {
                AppTrackerUnitySDK.AppTrackerAndroid.loadModule("video");
            }
            // Requests a new video whether or not one was just shown.
            loadLeadboltVideo();

        }

    }

   

    /// <summary>
    /// Falls through a Chartboost interstitial at LevelComplete, then a Leadbolt "inapp" ad, then
    /// showVideoAd, so a call can end up showing a video or nothing at all.
    /// </summary>
    public void showInterstitialAd()
    {
        // chartboost will be called first 
        if (ChartboostSDK.Chartboost.hasInterstitial(ChartboostSDK.CBLocation.LevelComplete))
        {
            ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.LevelComplete);
            // load new one
            loadChartboostInterstitial();
        }
        // leadbolt ads will be shown if there are no chartboost ads
        else if (AppTrackerUnitySDK.AppTrackerAndroid.isAdReady("inapp") )
        {
            // Shows the cached Leadbolt in-app ad; loadLeadboltInterstitial then requests the next
            // one.
            AppTrackerUnitySDK.AppTrackerAndroid.loadModule("inapp");
            loadLeadboltInterstitial();
        }// lastly we will try to show rewarded video
        else
        {
            // on last note, we will try showing rewarded video ad
            showVideoAd();
             
        }

    }

    public void showMoreApps()
    {
        // Flags are tested in order, so if several are true only the first one's page opens; with
        // none set nothing opens.
        if (BraviTix)
        {
            Application.OpenURL("https://play.google.com/store/apps/dev?id=1234567890123456789");
        }
        else if (PritaVan)
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Lingo+Games");
        }
        else if (CyleTo)
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Gamer+Zone");
        }
    }

    public void showRateUs()
    {
        // Builds the store URI from Application.bundleIdentifier, so the page always matches the
        // running app's package.
        Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
    }


    #region ADMOB
    //***************************************************************************
    // admob admob admob admob
    public void showAdmobBanner()
    {
        string adUnitID = AdmobAndroidBannerID;
        // SmartBanner sizes to the screen width and is anchored at the top.
        bannerView = new GoogleMobileAds.Api.BannerView(adUnitID, GoogleMobileAds.Api.AdSize.SmartBanner, GoogleMobileAds.Api.AdPosition.Top);
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        bannerView.LoadAd(request);
    }

    public void loadAdmobInterstitial()
    {
        string adUnitID = AdmobAndroidInterstitialID;
        // A new InterstitialAd is made per call; showAdmobInterstitial acts on whichever was
        // created last.
        interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitID);
        GoogleMobileAds.Api.AdRequest request = new GoogleMobileAds.Api.AdRequest.Builder().Build();
        interstitial.LoadAd(request);

    }

    public void showAdmobInterstitial()
    {
        // IsLoaded gates Show, so nothing appears until the request made in loadAdmobInterstitial
        // has finished loading.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }

    // admob ends
    //***************************************************************************
    #endregion
    // admob admob admob admob
    #region Unity ads




    // unity ads available
    public bool isUnityAdsVideoAvailable()
    {
        // IsReady with no argument checks the default placement, the same one the argument-less
        // Show below uses.
        if (UnityEngine.Advertisements.Advertisement.IsReady())
        {
            return true;
        }
        return false;
    }


    public void showUnityAdsVideo()
    {
        UnityEngine.Advertisements.Advertisement.Show();

    }



    #endregion
    // unity ads ends


    // leadbolt leadbolt leadbolt leadbolt


    public void loadLeadboltInterstitial()
    {
        // Caches only; the ad appears when showInterstitialAd calls loadModule("inapp").
        AppTrackerUnitySDK.AppTrackerAndroid.loadModuleToCache("inapp");
    }

    public void loadLeadboltVideo()
    {
        // Load the Video Ad.
        AppTrackerUnitySDK.AppTrackerAndroid.loadModuleToCache("video");
    }

    // if leadbolt video availble return true
    public bool isLeadboltVideoAvailable()
    {
        // Same readiness check that showVideoAd makes before showing the Leadbolt video.
        if (AppTrackerUnitySDK.AppTrackerAndroid.isAdReady("video"))
        {
            return true;
        }
        return false;
    }

   



    // leadbolt ends
    //***************************************************************************

    // chartboost starts
    void OnEnable()
    {
        // Listen to all impression-related events
        ChartboostSDK.Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
        // Chartboost events are static, so these subscriptions outlive scene changes; pairing them
        // with the removals in OnDisable stops a disabled or destroyed object from receiving
        // callbacks.
        ChartboostSDK.Chartboost.didDismissInterstitial += didDismissInterstitial;
        ChartboostSDK.Chartboost.didCloseInterstitial += didCloseInterstitial;
        ChartboostSDK.Chartboost.didClickInterstitial += didClickInterstitial;
        ChartboostSDK.Chartboost.didCacheInterstitial += didCacheInterstitial;
        ChartboostSDK.Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
        ChartboostSDK.Chartboost.didDisplayInterstitial += didDisplayInterstitial;
        ChartboostSDK.Chartboost.didFailToLoadMoreApps += didFailToLoadMoreApps;
        ChartboostSDK.Chartboost.didDismissMoreApps += didDismissMoreApps;
        ChartboostSDK.Chartboost.didCloseMoreApps += didCloseMoreApps;
        ChartboostSDK.Chartboost.didClickMoreApps += didClickMoreApps;
        ChartboostSDK.Chartboost.didCacheMoreApps += didCacheMoreApps;
        ChartboostSDK.Chartboost.shouldDisplayMoreApps += shouldDisplayMoreApps;
        ChartboostSDK.Chartboost.didDisplayMoreApps += didDisplayMoreApps;
        ChartboostSDK.Chartboost.didFailToLoadRewardedVideo += didFailToLoadRewardedVideo;
        ChartboostSDK.Chartboost.didDismissRewardedVideo += didDismissRewardedVideo;
        ChartboostSDK.Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
        ChartboostSDK.Chartboost.didClickRewardedVideo += didClickRewardedVideo;
        ChartboostSDK.Chartboost.didCacheRewardedVideo += didCacheRewardedVideo;
        ChartboostSDK.Chartboost.shouldDisplayRewardedVideo += shouldDisplayRewardedVideo;
        ChartboostSDK.Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
        ChartboostSDK.Chartboost.didDisplayRewardedVideo += didDisplayRewardedVideo;
        ChartboostSDK.Chartboost.didCacheInPlay += didCacheInPlay;
        ChartboostSDK.Chartboost.didFailToLoadInPlay += didFailToLoadInPlay;
        ChartboostSDK.Chartboost.didPauseClickForConfirmation += didPauseClickForConfirmation;
        ChartboostSDK.Chartboost.willDisplayVideo += willDisplayVideo;
    }

    void OnDisable()
    {
        // Remove event handlers
        ChartboostSDK.Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
        // Mirrors each += in OnEnable one for one; an event added there must also be removed here.
        ChartboostSDK.Chartboost.didDismissInterstitial -= didDismissInterstitial;
        ChartboostSDK.Chartboost.didCloseInterstitial -= didCloseInterstitial;
        ChartboostSDK.Chartboost.didClickInterstitial -= didClickInterstitial;
        ChartboostSDK.Chartboost.didCacheInterstitial -= didCacheInterstitial;
        ChartboostSDK.Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
        ChartboostSDK.Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
        ChartboostSDK.Chartboost.didFailToLoadMoreApps -= didFailToLoadMoreApps;
        ChartboostSDK.Chartboost.didDismissMoreApps -= didDismissMoreApps;
        ChartboostSDK.Chartboost.didCloseMoreApps -= didCloseMoreApps;
        ChartboostSDK.Chartboost.didClickMoreApps -= didClickMoreApps;
        ChartboostSDK.Chartboost.didCacheMoreApps -= didCacheMoreApps;
        ChartboostSDK.Chartboost.shouldDisplayMoreApps -= shouldDisplayMoreApps;
        ChartboostSDK.Chartboost.didDisplayMoreApps -= didDisplayMoreApps;
        ChartboostSDK.Chartboost.didFailToLoadRewardedVideo -= didFailToLoadRewardedVideo;
        ChartboostSDK.Chartboost.didDismissRewardedVideo -= didDismissRewardedVideo;
        ChartboostSDK.Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
        ChartboostSDK.Chartboost.didClickRewardedVideo -= didClickRewardedVideo;
        ChartboostSDK.Chartboost.didCacheRewardedVideo -= didCacheRewardedVideo;
        ChartboostSDK.Chartboost.shouldDisplayRewardedVideo -= shouldDisplayRewardedVideo;
        ChartboostSDK.Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
        ChartboostSDK.Chartboost.didDisplayRewardedVideo -= didDisplayRewardedVideo;
        ChartboostSDK.Chartboost.didCacheInPlay -= didCacheInPlay;
        ChartboostSDK.Chartboost.didFailToLoadInPlay -= didFailToLoadInPlay;
        ChartboostSDK.Chartboost.didPauseClickForConfirmation -= didPauseClickForConfirmation;
        ChartboostSDK.Chartboost.willDisplayVideo -= willDisplayVideo;
    }


    #region Use chartboost interstitial

    public void loadChartboostInterstitial()
    {
        // Caches at LevelComplete, the same location that showInterstitialAd checks and shows.
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.LevelComplete);
    }

    void didFailToLoadInterstitial(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
    {
        // Failure is only logged; nothing retries until loadChartboostInterstitial is next called,
        // after a shown interstitial.
        Debug.Log(string.Format("didFailToLoadInterstitial: {0} at location {1}", error, location));
    }

    void didDismissInterstitial(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didDismissInterstitial: " + location);
    }

    void didCloseInterstitial(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didCloseInterstitial: " + location);
    }

    void didClickInterstitial(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didClickInterstitial: " + location);
    }

    void didCacheInterstitial(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didCacheInterstitial: " + location);
    }

    bool shouldDisplayInterstitial(ChartboostSDK.CBLocation location)
    {
        Debug.Log("shouldDisplayInterstitial: " + location);
        // Returning true lets every interstitial the SDK was asked to show go ahead.
        return true;
    }

    void didDisplayInterstitial(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didDisplayInterstitial: " + location);
    }


    #endregion

    #region More Apps Handlers

    void didFailToLoadMoreApps(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
    {
        Debug.Log(string.Format("didFailToLoadMoreApps: {0} at location: {1}", error, location));
    }

    void didDismissMoreApps(ChartboostSDK.CBLocation location)
    {
        Debug.Log(string.Format("didDismissMoreApps at location: {0}", location));
    }

    void didCloseMoreApps(ChartboostSDK.CBLocation location)
    {
        Debug.Log(string.Format("didCloseMoreApps at location: {0}", location));
    }

    void didClickMoreApps(ChartboostSDK.CBLocation location)
    {
        Debug.Log(string.Format("didClickMoreApps at location: {0}", location));
    }

    void didCacheMoreApps(ChartboostSDK.CBLocation location)
    {
        Debug.Log(string.Format("didCacheMoreApps at location: {0}", location));
    }

    bool shouldDisplayMoreApps(ChartboostSDK.CBLocation location)
    {
        Debug.Log(string.Format("shouldDisplayMoreApps at location: {0}", location));
        // Returning true lets every More Apps impression go ahead.
        return true;
    }

    void didDisplayMoreApps(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didDisplayMoreApps: " + location);
    }

    void didFailToRecordClick(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
    {
        Debug.Log(string.Format("didFailToRecordClick: {0} at location: {1}", error, location));
    }

    #endregion

    #region Work with rewarded videos.

    void didFailToLoadRewardedVideo(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
    {
        Debug.Log(string.Format("didFailToLoadRewardedVideo: {0} at location {1}", error, location));
    }

    void didDismissRewardedVideo(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didDismissRewardedVideo: " + location);
    }

    void didCloseRewardedVideo(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didCloseRewardedVideo: " + location);
    }

    void didClickRewardedVideo(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didClickRewardedVideo: " + location);
    }

    void didCacheRewardedVideo(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didCacheRewardedVideo: " + location);
    }

    bool shouldDisplayRewardedVideo(ChartboostSDK.CBLocation location)
    {
        Debug.Log("shouldDisplayRewardedVideo: " + location);
        // Returning true lets every rewarded video go ahead.
        return true;
    }

    void didCompleteRewardedVideo(ChartboostSDK.CBLocation location, int reward)
    {
        // The reward value is only logged; no coins are granted here.
        Debug.Log(string.Format("didCompleteRewardedVideo: reward {0} at location {1}", reward, location));
    }

    void didDisplayRewardedVideo(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didDisplayRewardedVideo: " + location);
    }

    public bool _isChartboostHasRewardedVideo()
    {
       
        // Checks GameScreen, the location that loadChartboostVideo caches and showVideoAd shows.
        if (ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.GameScreen))
        {
            return true;
        }
        return false;
    }

   public void loadChartboostVideo()
    {
         ChartboostSDK.Chartboost.cacheRewardedVideo(ChartboostSDK.CBLocation.GameScreen);
    }

    #endregion

    #region Handle InPlay Ad Events

    void didCacheInPlay(ChartboostSDK.CBLocation location)
    {
        Debug.Log("didCacheInPlay called: " + location);

    }

    void didFailToLoadInPlay(ChartboostSDK.CBLocation location, ChartboostSDK.CBImpressionError error)
    {
        Debug.Log(string.Format("didFailToLoadInPlay: {0} at location: {1}", error, location));
    }

    #endregion

    #region Work with Video Clicks

    // Some user generated videos will substitute a default video start button for a web site link.
    void didPauseClickForConfirmation()
    {
        Debug.Log("didPauseClickForConfirmation called");
    }

    void willDisplayVideo(ChartboostSDK.CBLocation location)
    {
        Debug.Log("willDisplayVideo: " + location);
    }

    #endregion

    // chartboost ends
    //***************************************************************************
}
