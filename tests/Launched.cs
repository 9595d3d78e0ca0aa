using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts a first launch at the main menu, through the example's engine, with one frame
// run so that the ads are loaded; what the player would see is read from the console.
public abstract class Launched
{
    readonly StringWriter output = new StringWriter();

    protected Launched()
    {
        Engine.Quit();
        PlayerPrefs.DeleteAll();
        AdStandIn.filled.Clear();
        Console.SetOut(output);
        Engine.Load(0);
        Engine.Frame();
    }

    protected static GlobalGameObject Global { get { return GameObject.Find("GlobalGameObject").GetComponent<GlobalGameObject>(); } }

    protected static PopUpManager PopUps { get { return GameObject.Find("PopupCanvas").GetComponent<PopUpManager>(); } }

    // what the action printed
    protected string Printed(Action action)
    {
        output.GetStringBuilder().Clear();
        action();
        return output.ToString();
    }

    // one frame for each typed line; returns what they printed
    protected string Play(params string[] lines)
    {
        return Printed(() =>
        {
            foreach (string line in lines)
            {
                Engine.Type(line);
                Engine.Frame();
            }
        });
    }
}
