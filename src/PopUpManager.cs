using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// the message popup and the quit confirmation popup
/// </summary>
public class PopUpManager : MonoBehaviour {

    public GameObject popUp; // message popup
    public Text popUpHeadingText;
    public Text popUpMessageText;
    public GameObject quitPopUp; // quit confirmation popup

    public void DisplayPopUp()
    {
        popUp.SetActive(true);
    }

    public void displayApplicationQuitPopup()
    {
        quitPopUp.SetActive(true);
    }
}
