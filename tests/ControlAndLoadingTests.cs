/*
 * Checks the control-choice screen (level 3) and the loading screen (level 4). Engine builds
 * nothing for level 2, so the screen is left null there, which is the only state in which Type
 * accepts a load command.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ControlScreen : Launched
{
    // menu, car 1, the game's level 2, then the control screen
    string Open()
    {
        // On the car screen, playClicked with car 1 asks for level 2, which builds no screen, and
        // that is what lets "load 3" through.
        return Play("playClicked", "playClicked", "load 3");
    }

    [Fact]
    public void OpeningShowsAnInterstitial()
    {
        Assert.Contains("Chartboost interstitial LevelComplete shown", Open());
    }

    [Fact]
    public void ChosenControlIsSavedAndTheLoadingScreenOpens()
    {
        Open();
        Assert.Contains("LoadLevel 4", Play("controlSelected 2"));
        Assert.Equal(2, PlayerPrefs.GetInt("controlSelected"));
    }

    [Fact]
    public void BackGoesToLevel2()
    {
        Open();
        Assert.Contains("LoadLevel 2", Play("backClicked"));
    }
}

public class LoadingScreen : Launched
{
    [Fact]
    public void ShowsATipThenMovesToLevel5()
    {
        // Loads level 4 directly on top of the menu's kept objects, skipping the screens before
        // it.
        Engine.Load(4);
        Assert.False(string.IsNullOrEmpty(GameObject.Find("MessageText").GetComponent<Text>().text));
        // An empty line types nothing but still runs one Frame, which resumes each waiting
        // coroutine once.
        Assert.Contains("LoadLevel 5", Play(""));
    }
}
