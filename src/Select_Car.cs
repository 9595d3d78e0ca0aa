using UnityEngine;

/// <summary>
/// Shows one car at a time and unlocks the shown car with coins. Cars are numbered from 1, as the
/// car1unlocked and coinsRequiredForCar_1 keys are.
/// </summary>
public class Select_Car : MonoBehaviour {

    public GameObject[] cars; // car 1 first
    public int currentCarShowing = 1;

	// Use this for initialization
	void Start () {
        showCurrentCar();
	}

    public void nextCarClicked()
    {
        if (currentCarShowing < cars.Length)
        {
            currentCarShowing++;
            showCurrentCar();
        }
    }

    public void prevCarClicked()
    {
        if (currentCarShowing > 1)
        {
            currentCarShowing--;
            showCurrentCar();
        }
    }

    // shows the current car and hides the others
    void showCurrentCar()
    {
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i].SetActive(i == currentCarShowing - 1);
        }
    }

    public void unlockUpgradeCar()
    {
        // an unlocked car has nothing to unlock
        if (PlayerPrefs.GetInt("car" + currentCarShowing + "unlocked") != 0)
        {
            return;
        }

        int ourCoins = PlayerPrefs.GetInt("ourCoins");
        int price = PlayerPrefs.GetInt("coinsRequiredForCar_" + currentCarShowing);
        if (ourCoins >= price)
        {
            PlayerPrefs.SetInt("ourCoins", ourCoins - price);
            PlayerPrefs.SetInt("car" + currentCarShowing + "unlocked", 1);
            PlayerPrefs.Save();
        }
        else
        {
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().DisplayPopUp();
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpHeadingText.text = "Error";
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpMessageText.text = "Not enough coins!";
        }
    }
}
