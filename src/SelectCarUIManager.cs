/*
 * Car-selection buttons play the click sound and forward to the Select_Car script on
 * scriptManager. Play checks the saved unlock flag before storing the chosen car and loading scene
 * 2.
 */
using UnityEngine;


public class SelectCarUIManager : MonoBehaviour {

	
    /// <summary>
    /// Must carry a Select_Car component; every handler reaches it through this reference.
    /// </summary>
    public GameObject scriptManager;

    public void nextCarClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        scriptManager.GetComponent<Select_Car>().nextCarClicked();
    }

    public void previousCarClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        scriptManager.GetComponent<Select_Car>().prevCarClicked();
    }

    public void carUnlockClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        scriptManager.GetComponent<Select_Car>().unlockUpgradeCar();
    }

    public void playClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        int currentCar = scriptManager.GetComponent<Select_Car>().currentCarShowing;

        // The key is built from the index, e.g. currentCar 2 gives "car2unlocked". A missing key
        // reads as 0, so a car with no saved flag counts as locked.
        if (PlayerPrefs.GetInt("car" + currentCar + "unlocked") == 0)
        {
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().DisplayPopUp();
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpHeadingText.text = "Error";
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpMessageText.text = "This car is locked!";
        }
        else
        {
            PlayerPrefs.SetInt("carSelected", currentCar);
            // Flushes the choice to disk before scene 2 loads.
            PlayerPrefs.Save();
            Application.LoadLevel(2);
        }
    }

    public void backClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        Application.LoadLevel(0);
    }

}
