// Plays the Unity engine's part for the game's scripts: builds each level's objects as its scene
// holds them, runs their lifecycle, and turns each line of standard input into a frame with a button
// click or a key press: `playClicked`, `controlSelected 2`, `escape`, `load 3`, or an empty line.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Engine
{
    public static GameObject screen; // the object with the current screen's script

    public static void Main()
    {
        Load(0);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Type(line);
            Frame();
        }
        Quit();
    }

    // a typed line: a handler of the screen's script with an optional number, escape, or load N
    public static void Type(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return;
        object[] args = words.Length > 1 ? new object[] { int.Parse(words[1]) } : new object[0];
        if (words[0] == "escape") Input.pressed = KeyCode.Escape;
        else if (words[0] == "load" && screen == null) Application.LoadLevel((int)args[0]);
        else if (screen == null || !screen.SendMessage(words[0], args)) Console.WriteLine("this screen has no handler " + words[0]);
    }

    // Update, then coroutines, then the level asked for
    public static void Frame()
    {
        foreach (GameObject gameObject in GameObject.live.ToArray()) gameObject.SendMessage("Update");
        MonoBehaviour.ResumeCoroutines();
        Input.pressed = KeyCode.None;
        if (Application.levelAsked >= 0) Load(Application.levelAsked);
    }

    // takes out what DontDestroyOnLoad did not keep, builds the level, then starts what it built
    public static void Load(int level)
    {
        Application.levelAsked = -1;
        foreach (GameObject gameObject in GameObject.live.ToArray())
        {
            if (!gameObject.kept) UnityEngine.Object.DestroyImmediate(gameObject);
        }
        int kept = GameObject.live.Count;
        screen = Build(level);
        foreach (GameObject gameObject in GameObject.live.GetRange(kept, GameObject.live.Count - kept)) gameObject.SendMessage("Start");
    }

    // saves PlayerPrefs and takes every object out, as the engine does when the game quits
    public static void Quit()
    {
        PlayerPrefs.Save();
        foreach (GameObject gameObject in GameObject.live.ToArray()) UnityEngine.Object.DestroyImmediate(gameObject);
    }

    static GameObject Build(int level)
    {
        if (level == 0)
        {
            GlobalGameObject global = new GameObject("GlobalGameObject").AddComponent<GlobalGameObject>();
            global.BraviTix = true;
            global.AdmobAndroidBannerID = "admob-banner-id";
            global.AdmobAndroidInterstitialID = "admob-interstitial-id";
            global.LeadboltAndroidID = "leadbolt-id";
            global.UnityAndroidID = "unity-ads-id";
            Application.bundleIdentifier = "com.example.cargame";
        }
        if (level == 0 || level == 1 || level == 3)
        {
            new GameObject("SoundManager").AddComponent<AudioSource>().gameObject.AddComponent<SoundManager>();
        }
        if (level == 0 || level == 1)
        {
            PopUpManager popUps = new GameObject("PopupCanvas").AddComponent<PopUpManager>();
            popUps.popUp = Hidden("PopUp");
            popUps.popUpHeadingText = new GameObject("PopUpHeading").AddComponent<Text>();
            popUps.popUpMessageText = new GameObject("PopUpMessage").AddComponent<Text>();
            popUps.quitPopUp = Hidden("QuitPopUp");
        }
        if (level == 0)
        {
            new GameObject("CrossPromotion").AddComponent<CrossPromotion>().cpIcon = Hidden("CPIcon");
            return new GameObject("MenuUIManager").AddComponent<MenuUIManager>().gameObject;
        }
        if (level == 1)
        {
            SelectCarUIManager carScreen = new GameObject("SelectCarUIManager").AddComponent<SelectCarUIManager>();
            carScreen.scriptManager = new GameObject("ScriptManager");
            carScreen.scriptManager.AddComponent<Select_Car>().cars = new[] { new GameObject("Car1"), new GameObject("Car2"), new GameObject("Car3") };
            return carScreen.gameObject;
        }
        if (level == 3) return new GameObject("SelectControlUIManager").AddComponent<SelectControlUIManager>().gameObject;
        if (level == 4)
        {
            Loading loading = new GameObject("Loading").AddComponent<Loading>();
            loading.messageText = new GameObject("MessageText").AddComponent<Text>();
            return loading.gameObject;
        }
        Console.WriteLine("level " + level + " is not part of this project");
        return null;
    }

    static GameObject Hidden(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }
}
