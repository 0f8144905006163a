using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the scenes that the start builds, with packs of its own, as a player would.</summary>
static class Player
{
    public static readonly List<Pack> Packs = new()
    {
        new("Bir", Enumerable.Range(1, 8).Select(n => "Sual " + n).ToArray(), new[] { "at", "EV", "GÜL", "DAŞ", "QUŞ", "BAL", "SU", "ÇAY" }),
        new("Iki", new[] { "Sual A", "Sual B" }, new[] { "OD", "YOL" }),
    };

    /// <summary>A first run: nothing saved, the Menu loaded.</summary>
    public static void StartMenu()
    {
        Scenes.Register(Packs);
        SceneManager.LoadScene("Menu");
        // The last frame of the scene before saves its values.
        Engine.Frame();
        PlayerPrefs.DeleteAll();
        Engine.Run(0.5f);
    }

    public static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Run(0.5f);
    }

    /// <summary>Chooses AZ and opens a pack, past its Loading panel.</summary>
    public static MainScript Open(string pack = "Bir")
    {
        Press("AZ");
        Press(pack, 2.5f);
        return Main;
    }

    public static void Press(string name, float seconds = 0.25f)
    {
        Assert.Equal($"Pressed {name}.", Program.Click(name));
        Engine.Run(seconds);
    }

    /// <summary>Presses, for each letter, a key that shows it and is not pressed yet, a frame apart.</summary>
    public static void Type(string letters)
    {
        var pressed = new List<XKey>();
        foreach (char letter in letters)
            Press(NextKey(letter, pressed), Engine.Step);
    }

    /// <summary>The name of a key that shows the letter and is not pressed yet; it is added to the pressed ones.</summary>
    public static string NextKey(char letter, List<XKey> pressed)
    {
        pressed.Add(Keys.First(key => key.thisLetter == letter.ToString() && !pressed.Contains(key)));
        return pressed.Last().name;
    }

    public static MainScript Main => Object.FindObjectOfType<MainScript>();
    public static XKey[] Keys => Engine.Objects.Select(o => o.GetComponent<XKey>()).Where(key => key != null).ToArray();
    public static GameObject Find(string name) => Engine.Objects.Last(o => o.name == name);
    public static T Get<T>(string name) => Find(name).GetComponent<T>();
    public static string Text(string name) => Get<Text>(name).text;
}
