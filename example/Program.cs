// The start: does Unity's part for the scripts and no more. It loads "Menu", prints the screen,
// and presses the button or toggle whose name a line of input gives, as Unity's event system would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>Enough game time after each line for the scripts' 2 s Invokes to fire.</summary>
    const int Seconds = 4;

    public static void Main(string[] args)
    {
        Scenes.Register(Scenes.Read(args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "packs.txt")));
        SceneManager.LoadScene("Menu");
        Console.WriteLine("Type the name of a button or toggle to press it; an empty line waits.");
        string shown = null;
        for (string line = ""; line != null; line = Console.ReadLine())
        {
            if (line.Trim() != "")
                Console.WriteLine(Click(line.Trim()));
            // The screen is printed after each second of game time in which it changed.
            for (int second = 0; second < Seconds; second++)
            {
                Engine.Run(1);
                string screen = Screen();
                if (screen != shown)
                    Console.WriteLine($"--- {Engine.Time:0} s ---\n{screen}");
                shown = screen;
            }
            Console.Write("> ");
        }
    }

    /// <summary>Every active object that shows something, a line each, by name.</summary>
    public static string Screen() =>
        string.Join("\n", Engine.Objects.Where(o => o.activeInHierarchy).Select(Describe).Where(line => line != null));

    static string Describe(GameObject o)
    {
        var parts = new List<string>();
        if (o.GetComponent<Text>() is Text text && text.text != "")
            parts.Add($"\"{text.text}\"");
        if (o.GetComponent<Image>() is Image image)
        {
            if (image.type == Image.Type.Filled)
                parts.Add($"fill {image.fillAmount:0.00}");
            else if (!image.color.Equals(new Color32(255, 255, 255, 255)))
                parts.Add(image.color.ToString());
            else if (parts.Count == 0 && o.GetComponent<Button>() == null)
                parts.Add("image");
        }
        if (o.GetComponent<Button>() is Button button)
            parts.Add(button.interactable ? "[button]" : "[button, disabled]");
        if (o.GetComponent<Toggle>() is Toggle toggle)
            parts.Add(toggle.isOn ? "[on]" : "[off]");
        if (o.GetComponent<AudioSource>() is AudioSource audio)
            parts.Add((audio.isPlaying ? "sound playing" : "sound") + (audio.mute ? ", muted" : ""));
        return parts.Count == 0 ? null : o.name + ": " + string.Join(" ", parts);
    }

    /// <summary>Presses an active, interactable button or toggle by name; says what happened.</summary>
    public static string Click(string name)
    {
        var target = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy
            && (o.GetComponent<Button>() != null || o.GetComponent<Toggle>() != null));
        if (target == null)
            return $"No {name} to press here.";
        if (target.GetComponent<Toggle>() is Toggle toggle)
            toggle.isOn = !toggle.isOn;
        else if (!target.GetComponent<Button>().interactable)
            return $"{name} is disabled.";
        else
            target.GetComponent<Button>().onClick.Invoke();
        return $"Pressed {name}.";
    }
}
