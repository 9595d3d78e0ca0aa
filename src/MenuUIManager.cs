/*
 * Main menu handlers. Each button plays the shared click sound, then loads scene 1 to play or
 * hands off to GlobalGameObject for store pages and ads. Every call looks up its target objects by
 * name.
 */
using UnityEngine;

/// <summary>
/// this is the main menu script
/// </summary>
public class MenuUIManager : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // The cross-promotion icon is shown on entry and hidden again in playClicked before
        // leaving.
        GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().showCPIcon();
	}
	
	// Update is called once per frame
	void Update () {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The back key opens a quit confirmation popup instead of exiting directly.
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().displayApplicationQuitPopup();
        }

    }


    public void playClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

        
        GameObject.Find("CrossPromotion").GetComponent<CrossPromotion>().hideCPIcon();

        Application.LoadLevel(1);
    }

    public void moreGamesClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>().showMoreApps();
    
    }

    public void rateUsClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>().showRateUs();
    }


    /// <summary>
    /// One ready network is enough to call showVideoAd, which still uses its own order: Unity Ads,
    /// then Chartboost, then Leadbolt.
    /// </summary>
    public void AppOfTheDayClicked()
    {
        // if any network has a rewarded video available, show it
        if (GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>()._isChartboostHasRewardedVideo() ||
            GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>().isLeadboltVideoAvailable() ||
            GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>().isUnityAdsVideoAvailable())
        {
            GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>().showVideoAd();
        }
        else
        {
            // With no video ready, an interstitial is tried and the Sorry popup is shown as well,
            // whatever the interstitial does.
            GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>().showInterstitialAd();

            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().DisplayPopUp();
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpHeadingText.text = "Sorry";
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpMessageText.text = "No Game Available! Please try again later";
        }
     }
}
