/*
 * Drives the car-selection screen through typed lines and checks what the player's choices write
 * to PlayerPrefs and the popup. The defaults come from the first launch that Launched sets up: 100
 * coins, car 1 unlocked, and car 2 priced at 3000.
 */
using UnityEngine;
using Xunit;

public class CarScreen : Launched
{
    public CarScreen()
    {
        // On the menu, playClicked asks for level 1, and Engine.Frame builds it at the end of that
        // same frame, so each test starts on the car screen showing car 1.
        Play("playClicked");
    }

    /// <summary>
    /// This looks the object up again on each use, so it always reads the live ScriptManager of the
    /// current level.
    /// </summary>
    static Select_Car Cars { get { return GameObject.Find("ScriptManager").GetComponent<Select_Car>(); } }

    [Fact]
    public void NextAndPreviousShowOneCarWithinTheThree()
    {
        // Starting from car 1, three presses would reach car 4 with no upper stop, so expecting 3
        // means the third press is held at the last of the three cars Engine builds.
        Play("nextCarClicked", "nextCarClicked", "nextCarClicked");
        Assert.Equal(3, Cars.currentCarShowing);
        Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(Cars.cars, car => car.activeSelf));
        Play("previousCarClicked", "previousCarClicked", "previousCarClicked");
        Assert.Equal(1, Cars.currentCarShowing);
        Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(Cars.cars, car => car.activeSelf));
    }

    [Fact]
    public void UnlockTakesThePriceOnce()
    {
        // Car 2 costs 3000, so 7000 leaves 4000, and the second press must leave that total
        // unchanged because the car is already unlocked.
        PlayerPrefs.SetInt("ourCoins", 7000);
        Play("nextCarClicked", "carUnlockClicked");
        Assert.Equal(4000, PlayerPrefs.GetInt("ourCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("car2unlocked"));
        Play("carUnlockClicked");
        Assert.Equal(4000, PlayerPrefs.GetInt("ourCoins"));
    }

    [Fact]
    public void UnlockWithTooFewCoinsSaysSo()
    {
        // The first-launch 100 coins are below car 2's price of 3000, so neither the coins nor the
        // lock may change.
        Play("nextCarClicked", "carUnlockClicked");
        Assert.Equal("Error", PopUps.popUpHeadingText.text);
        Assert.Equal(100, PlayerPrefs.GetInt("ourCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("car2unlocked"));
    }

    [Fact]
    public void PlayingALockedCarSaysItIsLocked()
    {
        // Car 2 is locked on a first launch, so no level load may be printed.
        Assert.DoesNotContain("LoadLevel", Play("nextCarClicked", "playClicked"));
        Assert.Equal("Error", PopUps.popUpHeadingText.text);
        Assert.Equal("This car is locked!", PopUps.popUpMessageText.text);
    }

    [Fact]
    public void PlayingAnUnlockedCarSavesItAndLoadsLevel2()
    {
        // Car 1 is unlocked by default, so playing it records car 1 and asks for level 2.
        Assert.Contains("LoadLevel 2", Play("playClicked"));
        Assert.Equal(1, PlayerPrefs.GetInt("carSelected"));
    }

    [Fact]
    public void BackReturnsToTheMenuKeepingOneGlobalGameObject()
    {
        // Build(0) makes another GlobalGameObject, so the test checks that the kept one survives
        // and is the only one live.
        GlobalGameObject kept = Global;
        Assert.Contains("LoadLevel 0", Play("backClicked"));
        Assert.Same(kept, Global);
        Assert.Single(GameObject.live, gameObject => gameObject.name == "GlobalGameObject");
    }
}
