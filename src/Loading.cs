/*
 * Shows a randomly chosen loading tip, then polls each frame until scene 5 is fully available and
 * loads it.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {

    // loading screen


    public Text messageText;
	// Use this for initialization
	void Start () {
        // Integer Random.Range excludes its upper bound, so t is 1 to 8 and each of the eight
        // branches can be picked. It is stored as a float but only ever holds whole numbers, so
        // the == checks match.
        float t = Random.Range(1, 9);
	    if(t == 1)
        {
            messageText.text = "DRIVING IS BETTER THAN WALKING, BECAUSE HITTING IS BETTER THAN BEING HIT";
        }
        else if (t == 2)
        {
            messageText.text = "STRAIGHT ROADS DO NOT MAKE SKILLFUL DRIVERS";
        }
        else if (t == 3)
        {
            messageText.text = "YOU CAN NOT BUY HAPPINESS, BUT YOU CAN BUY CARS";
        }
        else if (t == 4)
        {
            messageText.text = "YOU ARE THE DRIVER OF YOUR OWN CAR, DON’T LET ANYONE STEAL YOUR SEAT";
        }
        else if (t == 5)
        {
            messageText.text = "GOOD DRIVERS INSPIRE THEMSELVES, GREAT DRIVERS INSPIRE OTHERS";
        }
        else if (t == 6)
        {
            messageText.text = "NEVER UNDERESTIMATE THE THERAPEUTIC POWER OF DRIVING";
        }
        else if (t == 7)
        {
            messageText.text = "DO NOT QUIT DRIVING ELSE YOU WILL GET RETIRED";
        }
        else if (t == 8)
        {
            messageText.text = "AVOID USING MOBILE PHONES WHILE DRIVING";
        }


    }
	
	// Update is called once per frame
	void Update () {
        // Progress reaches 1 once level 5 is fully available; until then this check repeats every
        // frame.
        if (Application.GetStreamProgressForLevel(5) == 1)
        {
            Application.LoadLevel(5);
        }
	}
}
