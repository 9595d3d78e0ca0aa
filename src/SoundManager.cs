using UnityEngine;

/// <summary>
/// plays the button click, from the AudioSource on the same object
/// </summary>
public class SoundManager : MonoBehaviour {

    public void playSound()
    {
        GetComponent<AudioSource>().Play();
    }
}
