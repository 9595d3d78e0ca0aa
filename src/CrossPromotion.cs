using UnityEngine;

/// <summary>
/// shows and hides the cross-promotion icon on the main menu
/// </summary>
public class CrossPromotion : MonoBehaviour {

    public GameObject cpIcon; // the icon object

    public void showCPIcon()
    {
        cpIcon.SetActive(true);
    }

    public void hideCPIcon()
    {
        cpIcon.SetActive(false);
    }
}
