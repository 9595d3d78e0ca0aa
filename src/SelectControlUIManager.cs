using UnityEngine;

/// <summary>
/// This is the user interface manager for the 'select control' screen
/// </summary>
public class SelectControlUIManager : MonoBehaviour {


	// Use this for initialization
	void Start () {
        // An interstitial is requested every time this screen opens.
        GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>().showInterstitialAd();
    }

    /// <summary>
    /// user selected a control (1, 2 or 3)
    /// </summary>
    /// <param name="number">the selected control</param>
    public void controlSelected(int number)
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        if (number == 1)
        {
            PlayerPrefs.SetInt("controlSelected", 1);
            // Saved at once so the choice survives if the app closes before PlayerPrefs would
            // otherwise be written.
            PlayerPrefs.Save();
            Application.LoadLevel(4);
        }
        else  if (number == 2)
        { 
            PlayerPrefs.SetInt("controlSelected", 2);
            PlayerPrefs.Save();
            Application.LoadLevel(4);
        }
        else if (number == 3)
        {
            PlayerPrefs.SetInt("controlSelected", 3);
            PlayerPrefs.Save();
            Application.LoadLevel(4);
        }
    }

    public void backClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

        Application.LoadLevel(2);
    }

}
