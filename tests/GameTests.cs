/*
 * Plays the game scene through Player, pressing named buttons and running game time, then checks
 * what the scripts show and save: the question flow with its 2 s delays, typed and revealed
 * letters, hint counts, shop prices, the top panel and saved progress. xUnit makes a new instance
 * for each test, and the constructor calls Player.StartMenu, so each test starts from a first-run
 * menu with nothing saved. Pack Bir has 8 questions with answers of 2 or 3 letters, so its
 * positions run from 0 to 7.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    public GameTests() => Player.StartMenu();

    /// <summary>
    /// Returns the color of the first letter box in the row that matches the answer's length; that
    /// color marks the answer right or wrong.
    /// </summary>
    static Color32 BoxColor(MainScript main) => Player.Get<Image>($"Row{main.Cavabi.Length} Box1 Letter").color;

    /// <summary>
    /// Bir saved at position 7 equals its SualSize, which unlocks Iki. The 2.5 s wait covers the
    /// Loading panel, after which only Iki's questions may show.
    /// </summary>
    [Fact]
    public void OnlyTheChosenPackIsActivatedAndPlayed()
    {
        PlayerPrefs.SetString("Dil", "AZ");
        PlayerPrefs.SetInt("BirAZSualNomresi", 7);
        Player.Load("Menu");
        Player.Press("Iki", 2.5f);
        Assert.False(Player.Find("Bir").activeSelf);
        Assert.Equal("Iki", Player.Main.SaveID);
        Assert.Contains(Player.Text("Sual"), new[] { "Sual A", "Sual B" });
    }

    /// <summary>
    /// The Loading panel still shows at 1.5 s and is gone by 2.5 s, when the first question of the
    /// shuffled order is on screen.
    /// </summary>
    [Fact]
    public void StartShowsLoadingForTwoSecondsThenTheQuestion()
    {
        Player.Press("AZ");
        Player.Press("Bir", 1.5f);
        Assert.True(Player.Find("Loading").activeSelf);
        Engine.Run(1);
        Assert.False(Player.Find("Loading").activeSelf);
        var main = Player.Main;
        Assert.Equal(main.Suallar.Suallar[main.SecilmisSuallar[0]], Player.Text("Sual"));
    }

    /// <summary>
    /// Opening the pack saves AZHeriftapmaq as 3. After one reveal and a trip to the menu, the
    /// count comes back as 2, not 3.
    /// </summary>
    [Fact]
    public void TheFirstRunForALanguageSeedsTheHintCountsAndALaterRunLoadsThem()
    {
        Player.Open();
        Assert.Equal(3, PlayerPrefs.GetInt("AZHeriftapmaq"));
        Player.Press("LookHerif");
        Player.Press("Exit");
        Player.Press("Bir", 2.5f);
        Assert.Equal(2, Player.Main.Heriftapmaq);
    }

    /// <summary>
    /// Removing each answer letter from the list of key letters checks that the keys hold every
    /// letter, repeats included. A second press of the same key types nothing, and pressing all 14
    /// keys stops at the answer's length.
    /// </summary>
    [Fact]
    public void KeysShowTheAnswerAndTypeEachLetterOnceUpToTheAnswerLength()
    {
        var main = Player.Open();
        var letters = Player.Keys.Select(key => key.thisLetter).ToList();
        Assert.All(main.Cavabi, letter => Assert.True(letters.Remove(letter.ToString())));
        string first = Player.Keys.First(key => key.thisLetter == main.Cavabi.Substring(0, 1)).name;
        Player.Press(first);
        Player.Press(first);
        Assert.Equal(main.Cavabi.Substring(0, 1), main.Cavab);
        foreach (var key in Player.Keys)
            Player.Press(key.name, Engine.Step);
        Assert.Equal(main.Cavabi.Length, main.Cavab.Length);
    }

    /// <summary>
    /// Only the row for the answer's length is active. After one letter, Box1 Letter shows it and
    /// Box2 Letter stays hidden.
    /// </summary>
    [Fact]
    public void TheRowForTheAnswerLengthShowsTheTypedLetters()
    {
        var main = Player.Open();
        int length = main.Cavabi.Length;
        for (int n = 2; n <= 12; n++)
            Assert.Equal(n == length, Player.Find("Row" + n).activeSelf);
        Player.Type(main.Cavabi.Substring(0, 1));
        Assert.Equal(main.Cavabi.Substring(0, 1), Player.Text($"Row{length} Box1 Letter"));
        Assert.False(Player.Find($"Row{length} Box2 Letter").activeSelf);
    }

    /// <summary>
    /// A right answer gives 2 diamonds and turns green. The question is unchanged at 1.8 s and has
    /// changed by 2.1 s, with SualNomre at 1, miniLevel at 0.16 and Brain at 1.
    /// </summary>
    [Fact]
    public void ARightAnswerPaysTwoDiamondsTurnsGreenAndMovesOnTwoSecondsLater()
    {
        var main = Player.Open();
        string sual = main.Sual;
        Player.Type(main.Cavabi);
        Assert.Equal(2, MainScript._Diamond);
        Assert.True(Player.Get<AudioSource>("Complated").isPlaying);
        Assert.Equal(new Color32(12, 255, 0, 255), BoxColor(main));
        Engine.Run(1.8f);
        Assert.Equal(sual, Player.Text("Sual"));
        Engine.Run(0.3f);
        Assert.NotEqual(sual, Player.Text("Sual"));
        Assert.Equal((1, 0.16f, 1f), (main.SualNomre, main.miniLevel, main.Brain));
    }

    /// <summary>
    /// Each answer is followed by 2.5 s so the next question is up. Level stays 0 through answer 6
    /// and becomes 1 after the seventh, with miniLevel back at 0.
    /// </summary>
    [Fact]
    public void SevenRightAnswersRaiseTheLevelAndResetTheMiniLevel()
    {
        var main = Player.Open();
        for (int n = 1; n <= 7; n++)
        {
            Player.Type(main.Cavabi);
            Engine.Run(2.5f);
            Assert.Equal(n < 7 ? 0 : 1, main.Level);
        }
        Assert.Equal(0f, main.miniLevel);
    }

    /// <summary>
    /// None of Bir's answers reads the same backwards, so the reversed letters are always wrong:
    /// the box turns red, Failed plays, no diamonds are given, and after 2.1 s the answer is empty
    /// on the same question.
    /// </summary>
    [Fact]
    public void AWrongAnswerTurnsRedAndIsClearedTwoSecondsLaterOnTheSameQuestion()
    {
        var main = Player.Open();
        string sual = main.Sual;
        Player.Type(new string(main.Cavabi.Reverse().ToArray()));
        Assert.True(Player.Get<AudioSource>("Failed").isPlaying);
        Assert.Equal(new Color32(255, 0, 0, 255), BoxColor(main));
        Assert.Equal(0, MainScript._Diamond);
        Engine.Run(2.1f);
        Assert.Equal("", main.Cavab);
        Assert.Equal(sual, Player.Text("Sual"));
    }

    /// <summary>
    /// Position 7 is Bir's last question. Answering it goes straight to the menu, with no diamonds
    /// or Brain saved.
    /// </summary>
    [Fact]
    public void TheLastRightAnswerGoesBackToTheMenuAndAwardsNothing()
    {
        PlayerPrefs.SetInt("BirAZSualNomresi", 7);
        var main = Player.Open();
        Player.Type(main.Cavabi);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Assert.Equal((0, 0f), (PlayerPrefs.GetInt("DiamondAZ"), PlayerPrefs.GetFloat("BirAZBrain")));
    }

    /// <summary>
    /// Type starts a new list of pressed keys on each call, so the second call presses the same key
    /// again and succeeds only if Clear freed it.
    /// </summary>
    [Fact]
    public void ClearEmptiesTheAnswerAndFreesTheKeys()
    {
        var main = Player.Open();
        Player.Type(main.Cavabi.Substring(0, 1));
        Player.Press("Clear");
        Assert.Equal("", main.Cavab);
        Player.Type(main.Cavabi.Substring(0, 1));
        Assert.Equal(main.Cavabi.Substring(0, 1), main.Cavab);
    }

    /// <summary>
    /// One change takes SualDeyiwme from 3 to 2 and SualNomre from 0 to 1.
    /// </summary>
    [Fact]
    public void ChangingTheQuestionSpendsOneAndShowsTheNext()
    {
        var main = Player.Open();
        string sual = main.Sual;
        Player.Press("SualiDeyis");
        Assert.Equal((2, 1), (main.SualDeyiwme, main.SualNomre));
        Assert.NotEqual(sual, Player.Text("Sual"));
    }

    /// <summary>
    /// At the last position, a change keeps SualNomre at 7 and shows question 7 of the order;
    /// reopening the pack resumes there.
    /// </summary>
    [Fact]
    public void ChangingTheLastQuestionKeepsThePackPlayable()
    {
        PlayerPrefs.SetInt("BirAZSualNomresi", 7);
        var main = Player.Open();
        Player.Press("SualiDeyis");
        Assert.Equal((2, 7), (main.SualDeyiwme, main.SualNomre));
        Assert.Equal(main.Suallar.Suallar[main.SecilmisSuallar[7]], Player.Text("Sual"));
        Player.Press("Exit");
        Player.Press("Bir", 2.5f);
        Assert.Equal(7, Player.Main.SualNomre);
        Assert.Equal(Player.Main.Sual, Player.Text("Sual"));
    }

    /// <summary>
    /// Bir's answers have 2 or 3 letters, so at most 3 reveals are pressed, which fits within the 3
    /// a first run seeds. Each reveal adds one more correct letter to the box texts.
    /// </summary>
    [Fact]
    public void EachRevealSpendsOneAndShowsOneMoreRightLetter()
    {
        var main = Player.Open();
        string answer = main.Cavabi;
        Player.Press("LookHerif");
        Assert.Equal(2, main.Heriftapmaq);
        var shown = Enumerable.Range(0, answer.Length).Where(n => Player.Text($"Row{answer.Length} Box{n + 1}") != "").ToList();
        Assert.Single(shown);
        Assert.Equal(answer.Substring(shown[0], 1), Player.Text($"Row{answer.Length} Box{shown[0] + 1}"));
        for (int n = 1; n < answer.Length; n++)
            Player.Press("LookHerif");
        Assert.Equal(answer, string.Concat(Enumerable.Range(1, answer.Length).Select(n => Player.Text($"Row{answer.Length} Box{n}"))));
    }

    /// <summary>
    /// A second press on the same question charges nothing (3 to 2) and leaves only the keys
    /// holding the answer's letters enabled. A new question re-enables every key and lets a press
    /// charge again (2 to 1).
    /// </summary>
    [Fact]
    public void LightningChargesOncePerQuestionAndDisablesExactlyThePaddingKeys()
    {
        var main = Player.Open();
        Player.Press("Simsek");
        Player.Press("Simsek");
        Assert.Equal(2, main.Simsek);
        var enabled = Player.Keys.Where(key => key.GetComponent<Button>().interactable).Select(key => key.thisLetter);
        Assert.Equal(main.Cavabi.Select(letter => letter.ToString()).OrderBy(l => l), enabled.OrderBy(l => l));
        Player.Press("SualiDeyis");
        Assert.All(Player.Keys, key => Assert.True(key.GetComponent<Button>().interactable));
        Player.Press("Simsek");
        Assert.Equal(1, main.Simsek);
    }

    /// <summary>
    /// The count shows on the button, and the red marker shows while the count is above 1. A change
    /// of question between presses lets each press charge, so three presses take the count to 0,
    /// where the button hides.
    /// </summary>
    [Fact]
    public void HintButtonsShowTheirCountsHideAtZeroAndMarkAboveOne()
    {
        Player.Open();
        Assert.Equal("3", Player.Text("Simsek"));
        Assert.True(Player.Find("Simsek Red").activeInHierarchy);
        Player.Press("Simsek");
        Player.Press("SualiDeyis");
        Player.Press("Simsek");
        Assert.Equal("1", Player.Text("Simsek"));
        Assert.False(Player.Find("Simsek Red").activeInHierarchy);
        Player.Press("SualiDeyis");
        Player.Press("Simsek");
        Assert.False(Player.Find("Simsek").activeSelf);
    }

    /// <summary>
    /// The prices are 15, 5 and 3: 2 diamonds enable nothing, 4 enable only T4, 5 and 14 enable T3
    /// and T4, and 15 enable all three. Engine.Frame lets the shop update before the buttons are
    /// read.
    /// </summary>
    [Theory]
    [InlineData(2, false, false, false)]
    [InlineData(4, false, false, true)]
    [InlineData(5, false, true, true)]
    [InlineData(14, false, true, true)]
    [InlineData(15, true, true, true)]
    public void TheShopEnablesEachButtonOnlyWhileTheDiamondsCoverIt(int diamonds, bool t2, bool t3, bool t4)
    {
        Player.Open().Buy(diamonds);
        Engine.Frame();
        Assert.Equal(new[] { t2, t3, t4 }, new[] { "T2", "T3", "T4" }.Select(name => Player.Get<Button>(name).interactable));
    }

    /// <summary>
    /// 23 is 15 + 5 + 3, so each hint rises from 3 to 4, and the 0 diamonds left disable T4.
    /// </summary>
    [Fact]
    public void EachShopButtonSpendsItsPriceForItsHint()
    {
        var main = Player.Open();
        main.Buy(23);
        Engine.Frame();
        Player.Press("T2");
        Player.Press("T3");
        Player.Press("T4");
        Assert.Equal((0, 4, 4, 4), (MainScript._Diamond, main.SualDeyiwme, main.Heriftapmaq, main.Simsek));
        Assert.False(Player.Get<Button>("T4").interactable);
    }

    /// <summary>
    /// After one right answer, SualNomre is 1 but the panel shows "2", one past it; the bar carries
    /// the miniLevel of 0.16.
    /// </summary>
    [Fact]
    public void TheTopPanelShowsDiamondsLevelQuestionNumberAndMiniLevel()
    {
        var main = Player.Open();
        Player.Type(main.Cavabi);
        Engine.Run(2.5f);
        Assert.Equal(("2", "0", "2"), (Player.Text("Diamond"), Player.Text("Level"), Player.Text("SualNomre")));
        Assert.Equal(0.16f, Player.Get<Image>("MiniLevel").fillAmount, 4);
    }

    /// <summary>
    /// The order is a shuffle of Bir's indices 0 to 7. After one right answer and a reopen,
    /// position 1, the same order and 2 diamonds all come back.
    /// </summary>
    [Fact]
    public void LeavingAPackAndComingBackResumesItInTheSameOrder()
    {
        var main = Player.Open();
        var order = main.SecilmisSuallar;
        Assert.Equal(Enumerable.Range(0, 8), order.OrderBy(i => i));
        Player.Type(main.Cavabi);
        Engine.Run(2.5f);
        Player.Press("Exit");
        Player.Press("Bir", 2.5f);
        Assert.Equal(1, Player.Main.SualNomre);
        Assert.Equal(order, Player.Main.SecilmisSuallar);
        Assert.Equal("2", Player.Text("Diamond"));
    }

    /// <summary>
    /// Setting DeletingAccount goes to the menu within 0.5 s and clears the saves, which read back
    /// here as the empty and zero defaults.
    /// </summary>
    [Fact]
    public void DeletingAccountWipesTheSavedValues()
    {
        var main = Player.Open();
        Player.Type(main.Cavabi);
        Engine.Run(2.5f);
        main.DeletingAccount = true;
        Engine.Run(0.5f);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Assert.Equal(("", ""), (PlayerPrefs.GetString("Dil"), PlayerPrefs.GetString("Save ID")));
        Assert.Equal((0, 0, 0f), (PlayerPrefs.GetInt("DiamondAZ"), PlayerPrefs.GetInt("BirAZSualNomresi"), PlayerPrefs.GetFloat("BirAZBrain")));
    }

    /// <summary>
    /// Buy(5) shows on the panel after a frame. Replay builds a new MainScript in Az New, and Exit
    /// then returns to Menu.
    /// </summary>
    [Fact]
    public void ReplayReloadsExitGoesToTheMenuAndBuyAddsDiamonds()
    {
        var main = Player.Open();
        main.Buy(5);
        Engine.Frame();
        Assert.Equal("5", Player.Text("Diamond"));
        Player.Press("Replay");
        Assert.NotSame(main, Player.Main);
        Assert.Equal("Az New", SceneManager.GetActiveScene().name);
        Player.Press("Exit");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }
}
