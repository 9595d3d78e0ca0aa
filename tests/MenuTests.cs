/*
 * Exercises each button of the main menu, plus the escape key, through the screen's handlers, and
 * reads the results from the printed lines and the popup objects' active flags.
 */
using UnityEngine;
using Xunit;

public class MainMenu : Launched
{
    [Fact]
    public void IconIsShownAtStart()
    {
        // Engine builds CPIcon hidden, so it can only be active here if something showed it during
        // startup.
        Assert.True(GameObject.Find("CPIcon").activeSelf);
    }

    [Fact]
    public void PlayHidesTheIconAndOpensTheCarScreen()
    {
        string seen = Play("playClicked");
        // The AudioSource takes its object's name, so the click sound prints as "sound
        // SoundManager".
        Assert.Contains("sound SoundManager", seen);
        Assert.Contains("CPIcon hidden", seen);
        Assert.Contains("LoadLevel 1", seen);
        Assert.NotNull(Engine.screen.GetComponent<SelectCarUIManager>());
    }

    [Fact]
    public void MoreGamesOpensTheStorePage()
    {
        Assert.Contains("OpenURL https://play.google.com/store/apps/dev?id=1234567890123456789", Play("moreGamesClicked"));
    }

    [Fact]
    public void RateUsOpensThisAppsPage()
    {
        // The link is expected to end in the bundle identifier that Build(0) sets.
        Assert.Contains("OpenURL market://details?id=com.example.cargame", Play("rateUsClicked"));
    }

    [Fact]
    public void AppOfTheDayShowsAVideo()
    {
        Assert.Contains("UnityAds video shown", Play("AppOfTheDayClicked"));
        // The message popup starts hidden and must stay hidden when a video is available.
        Assert.False(PopUps.popUp.activeSelf);
    }

    [Fact]
    public void AppOfTheDaySaysSorryWhenNoVideoIsReady()
    {
        // With every placement empty, no video is ready.
        AdStandIn.filled.Clear();
        Play("AppOfTheDayClicked");
        Assert.True(PopUps.popUp.activeSelf);
        Assert.Equal("Sorry", PopUps.popUpHeadingText.text);
    }

    [Fact]
    public void BackKeyAsksToQuit()
    {
        // Escape sets the pressed key for this one frame only, because Frame clears it after
        // Update.
        Play("escape");
        Assert.True(PopUps.quitPopUp.activeSelf);
    }
}
