/*
 * Checks the menu against the saves: the chosen language, each pack's progress bar and the lock on
 * the next pack, the settings' defaults and saved values, sound muting and music across loads.
 * Each test starts from a first-run menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    public MenuTests() => Player.StartMenu();

    /// <summary>
    /// Pressing AZ saves the language, and a freshly loaded menu reads it back.
    /// </summary>
    [Fact]
    public void LanguageIsSavedAndReadBackOnTheNextLoad()
    {
        Player.Press("AZ");
        Player.Load("Menu");
        Assert.Equal("AZ", Object.FindObjectOfType<XMenuScript>().Dil);
    }

    /// <summary>
    /// Bir's SualSize is 7, so a saved position of 3 fills its Brain bar to 3/7. Pressing the pack
    /// saves its name as Save ID.
    /// </summary>
    [Fact]
    public void PackButtonShowsItsProgressAndPlayOpensTheGame()
    {
        PlayerPrefs.SetString("Dil", "AZ");
        PlayerPrefs.SetInt("BirAZSualNomresi", 3);
        Player.Load("Menu");
        Assert.Equal(3f / 7, Player.Get<Image>("Bir Brain").fillAmount, 4);
        Player.Press("Bir");
        Assert.Equal("Bir", PlayerPrefs.GetString("Save ID"));
        Assert.Equal("Az New", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Iki opens only once Bir's saved position reaches 7: at 6 it is disabled with its Lock shown,
    /// and at 7 it is enabled with Next shown.
    /// </summary>
    [Theory]
    [InlineData(6, false)]
    [InlineData(7, true)]
    public void APackLocksTheNextUntilItsPositionReachesSualSize(int position, bool unlocked)
    {
        PlayerPrefs.SetString("Dil", "AZ");
        PlayerPrefs.SetInt("BirAZSualNomresi", position);
        Player.Load("Menu");
        Assert.Equal(unlocked, Player.Get<Button>("Iki").interactable);
        Assert.Equal(!unlocked, Player.Find("Iki Lock").activeInHierarchy);
        Assert.Equal(unlocked, Player.Find("Iki Next").activeInHierarchy);
    }

    /// <summary>
    /// The first run saves both toggles as on. Switching Sound off is saved and read back after a
    /// reload, while Reklam keeps its saved on.
    /// </summary>
    [Fact]
    public void SettingsTakeTheDefaultsFirstAndTheSavedValuesLater()
    {
        Assert.True(PlayerPrefsX.GetBool("Sound") && PlayerPrefsX.GetBool("Reklam"));
        Player.Press("Sound");
        Assert.False(PlayerPrefsX.GetBool("Sound"));
        Player.Load("Menu");
        Assert.False(Player.Get<Toggle>("Sound").isOn);
        Assert.True(Player.Get<Toggle>("Reklam").isOn);
        Assert.Equal("v" + Application.version, Player.Text("Version"));
    }

    /// <summary>
    /// Toggling Sound mutes and then unmutes the music. With Sound left off, the game's two sounds
    /// start muted.
    /// </summary>
    [Fact]
    public void EverySoundIsMutedWhileSoundIsOff()
    {
        var music = Player.Get<AudioSource>("Music");
        Player.Press("Sound");
        Assert.True(music.mute);
        Player.Press("Sound");
        Assert.False(music.mute);
        Player.Press("Sound");
        Player.Open();
        Assert.True(Player.Get<AudioSource>("Complated").mute && Player.Get<AudioSource>("Failed").mute);
    }

    [Fact]
    public void MusicSurvivesSceneLoads()
    {
        var music = Player.Find("Music");
        Player.Open();
        Assert.Contains(music, Engine.Objects);
        Assert.True(music.activeInHierarchy);
    }
}
