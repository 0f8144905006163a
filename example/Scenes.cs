// The scenes "Menu" and "Az New", built in code the way their Unity scenes hold them: each object,
// and each public field that the scripts read, set as the inspector would set it.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Suallar and Cavablar are parallel arrays: index i of each holds one question and its answer, in
/// the order their lines appear in the file.
/// </summary>
public record Pack(string Name, string[] Suallar, string[] Cavablar);

/// <summary>
/// Builds the two scenes in code. Register stores one builder per scene name in Engine.Scenes, and
/// each builder makes fresh objects from the same pack list every time it runs.
/// </summary>
public static class Scenes
{
    /// <summary>One question a line: pack;question;answer.</summary>
    public static List<Pack> Read(string path) =>
        File.ReadLines(path).Select(line => line.Split(';')).Where(fields => fields.Length == 3).GroupBy(fields => fields[0])
            .Select(pack => new Pack(pack.Key, pack.Select(f => f[1]).ToArray(), pack.Select(f => f[2]).ToArray())).ToList();

    /// <summary>
    /// Must run before either scene is loaded by name. A second call replaces both builders, which
    /// is how Player.StartMenu puts in its own packs.
    /// </summary>
    public static void Register(List<Pack> packs)
    {
        Engine.Scenes["Menu"] = () => Menu(packs);
        Engine.Scenes["Az New"] = () => Game(packs);
    }

    /// <summary>
    /// Every object in both scenes is made through this helper: a new GameObject with the given
    /// name, placed under parent (or at the root when parent is null), holding one new component of
    /// type T.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null) where T : Component, new() => new GameObject(name, parent).AddComponent<T>();

    /// <summary>
    /// When a label is given, it goes on a Text on the button's own object, so the screen line
    /// shows the label and the button together.
    /// </summary>
    static Button Button(string name, UnityAction click, string label = null)
    {
        var button = Add<Button>(name);
        button.onClick.AddListener(click);
        if (label != null)
            button.gameObject.AddComponent<Text>().text = label;
        return button;
    }

    /// <summary>
    /// The Filled type is what makes the screen print the fill amount instead of the color or
    /// "image".
    /// </summary>
    static Image Bar(string name, GameObject parent = null)
    {
        var bar = Add<Image>(name, parent);
        bar.type = Image.Type.Filled;
        return bar;
    }

    static AudioSource Sound(string name)
    {
        var sound = Add<AudioSource>(name);
        sound.gameObject.AddComponent<XSoundAndMusic>();
        return sound;
    }

    static void Menu(List<Pack> packs)
    {
        var menu = Add<XMenuScript>("Menu");
        Button("AZ", () => menu._Dil("AZ"));
        XLevelButton previous = null;
        // The last pack's NextLevel is an inactive placeholder for a pack to come.
        foreach (var pack in packs.Append(null))
        {
            // A pack's button takes the pack's name, so input or Player.Press can press it by that
            // name. SaveKey holds the same name, and the placeholder gets the fixed name
            // "Tezlikle".
            var level = Add<XLevelButton>(pack?.Name ?? "Tezlikle");
            level.gameObject.SetActive(pack != null);
            level.SaveKey = pack?.Name;
            // This is the index of the pack's last question: a pack of 8 gives 7. With Bir at a
            // saved position of 3, MenuTests see its Brain bar at 3/7, and they see the next pack
            // unlock at 7.
            level.SualSize = pack == null ? 0 : pack.Suallar.Length - 1;
            level.Menu = menu;
            level.BTN = level.gameObject.AddComponent<Button>();
            level.BTN.onClick.AddListener(level.Play);
            // The children are named "<pack> Brain", "<pack> Lock" and "<pack> Next", the names
            // the tests find them by.
            level.Brainimage = Bar(level.name + " Brain", level.gameObject);
            level.Lock = Add<Image>(level.name + " Lock", level.gameObject);
            level.Next = Add<Image>(level.name + " Next", level.gameObject);
            // Each button's NextLevel is the button after it, so the last real pack points at the
            // inactive placeholder.
            if (previous != null)
                previous.NextLevel = level;
            previous = level;
        }
        var setting = Add<XSetting>("Settings");
        setting.Ses = Add<Toggle>("Sound");
        setting.Ses.isOn = true;
        setting.Reklam = Add<Toggle>("Reklam");
        setting.Reklam.isOn = true;
        setting.Version = Add<Text>("Version");
        // XDontDestroy is added here, and the music starts playing when the menu is built;
        // MusicSurvivesSceneLoads sees this object still active after the game scene loads.
        var music = Sound("Music");
        music.gameObject.AddComponent<XDontDestroy>();
        music.Play();
    }

    static void Game(List<Pack> packs)
    {
        // Each pack gets one inactive XSuallar child, in list order. ToArray copies the arrays, so
        // the scripts' writes never reach the Pack.
        var varianlar = Add<XSecilmisVarianlar>("Varianlar");
        varianlar.Suallar = packs.Select(pack =>
        {
            var suallar = Add<XSuallar>(pack.Name, varianlar.gameObject);
            suallar.gameObject.SetActive(false);
            suallar.Suallar = pack.Suallar.ToArray();
            suallar.Cavablar = pack.Cavablar.ToArray();
            return suallar;
        }).ToArray();

        var main = Add<MainScript>("Main");
        main.Dil = "AZ";
        // All three hint counts start at 3. On a first run for a language, the tests see this 3
        // saved; on a later run they see the saved count loaded instead.
        main.SualDeyiwme = main.Heriftapmaq = main.Simsek = 3;
        var loading = Add<Text>("Loading");
        loading.text = "Yüklənir...";
        main.Loading = loading.gameObject;
        main.Complated = Sound("Complated");
        main.Failed = Sound("Failed");
        main._anim = main.gameObject.AddComponent<Animator>();
        main.SualUI = Add<Text>("Sual");

        // There are fourteen keys, named Key1 to Key14, with Number 0 to 13. HerifCavab and
        // RandomNumber are sized to the same 14.
        var keyboard = main.Keyboard = Add<XKeyboard>("Keyboard");
        keyboard.Main = main;
        keyboard.HerifCavab = new string[14];
        keyboard.RandomNumber = new int[14];
        for (int n = 0; n < 14; n++)
        {
            var key = Add<XKey>("Key" + (n + 1));
            key.Number = n;
            key.Keyboard = keyboard;
            key.gameObject.AddComponent<Button>();
            key.gameObject.AddComponent<Image>();
            key.Text = key.gameObject.AddComponent<Text>();
        }

        // Box[k] is the row for answers of k+2 letters.
        var tablo = main.TabloSystem = Add<XAllTablo>("Tablo");
        tablo.Main = main;
        tablo.Yardim = new int[12];
        tablo.Box = new GameObject[11];
        for (int length = 2; length <= 12; length++)
        {
            // Row2 to Row12 are built here. Row k holds k boxes named "RowK BoxN", with N counting
            // from 1, while TabloNumber counts from 0, so Box1 has TabloNumber 0.
            var row = tablo.Box[length - 2] = Add<Image>("Row" + length).gameObject;
            for (int n = 0; n < length; n++)
            {
                var box = Add<XTablo>(row.name + " Box" + (n + 1), row);
                box.TabloNumber = n;
                box.alltablo = tablo;
                // Each box has two texts. HelpText sits on the box itself, where the tests read
                // revealed letters. ThisText sits on the "Letter" child, where typed letters show,
                // and that child's Image takes the green or red color.
                box.HelpText = box.gameObject.AddComponent<Text>();
                box.Selected = Add<Image>(box.name + " Letter", box.gameObject);
                box.ThisText = box.Selected.gameObject.AddComponent<Text>();
            }
        }

        var help = Add<XHelpPanel>("HelpPanel");
        help.Main = main;
        (help.SualiDeyiw, help.REDSualiDeyiw, help.TextSualiDeyiw) = Hint("SualiDeyis", main._SualiDeyis);
        (help.LookHerif, help.REDLookHerif, help.TextLookHerif) = Hint("LookHerif", main.Help);
        (help.Simsek, help.REDSimsek, help.TextSimsek) = Hint("Simsek", main.Simsesk);
        Button("Clear", main.RemoveText);

        // The labels give each price and hint. The tests confirm prices of 15, 5 and 3, and that
        // each buy adds 1 to the matching count.
        var take = Add<XTake>("Shop");
        take.Main = main;
        take.T2 = Button("T2", take.Take2, "15: +1 SualiDeyis");
        take.T3 = Button("T3", take.Take3, "5: +1 LookHerif");
        take.T4 = Button("T4", take.Take4, "3: +1 Simsek");

        var top = Add<XTopPanel>("TopPanel");
        top.Main = main;
        top.Diamond = Add<Text>("Diamond");
        top.Levelin = Add<Text>("Level");
        top.SualNomre = Add<Text>("SualNomre");
        top.MiniLevel = Bar("MiniLevel");
        Button("Exit", main.Exit);
        Button("Replay", main.ReplayButton);
    }

    /// <summary>A hint button: its image holds the button and its count; the marker is its child.</summary>
    static (Image, GameObject, Text) Hint(string name, UnityAction click)
    {
        // The Image and Text sit on the button's own object, so the tests read the count as the
        // button's text. The marker is a child named "<name> Red", so it hides along with the
        // button.
        var button = Button(name, click);
        return (button.gameObject.AddComponent<Image>(), Add<Image>(name + " Red", button.gameObject).gameObject, button.gameObject.AddComponent<Text>());
    }
}
