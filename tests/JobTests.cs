/*
 * These tests drive Game.Main as a console session. Each test stores values through PlayerPrefs,
 * feeds commands as standard input and checks both the printed text and the values saved
 * afterwards. xUnit builds a new instance per test, so the constructor gives each test no saved
 * file, a cleared quit flag and a fresh output buffer. Play returns only what one session printed,
 * so several sessions in one test can be checked apart while saved values carry over between them.
 * Every session rebuilds its scene, since Load clears all objects first.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
    private readonly StringWriter output = new StringWriter();

    public JobTests()
    {
        // File.Delete does nothing when the file is missing, so every test starts with each GetInt
        // reading 0.
        File.Delete("PlayerPrefs.txt");
        // A quit left from an earlier test would otherwise end Main before it reads any command.
        Application.quitRequested = false;
        Console.SetOut(output);
    }

    // Starts the game in that scene, types the commands and returns what it printed.
    private string Play(string scene, params string[] commands)
    {
        // This offset into the growing buffer keeps the returned text to this session alone.
        int from = output.ToString().Length;
        // Main reads until ReadLine returns null, so the session ends after the last command
        // unless a script quits first.
        Console.SetIn(new StringReader(string.Join("\n", commands)));
        Game.Main(new[] { scene });
        return output.ToString().Substring(from);
    }

    private void AssertUnlocksAt(string key, int edge, string scene, string shows, string command = "show")
    {
        // A threshold is checked from both sides in two fresh sessions that run the command and
        // then show. For example, ("BestScore", 13, "Menu", ...) must lack the text at 12 and
        // contain it at 13.
        PlayerPrefs.SetInt(key, edge - 1);
        Assert.DoesNotContain(shows, Play(scene, command, "show"));
        PlayerPrefs.SetInt(key, edge);
        Assert.Contains(shows, Play(scene, command, "show"));
    }

    // The character objects Player1..Player9 that the scene shows.
    private static string[] Characters(string shown)
    {
        // Length 7 keeps Player1 to Player9 and drops the tagged Player and part names such as
        // PlayerSkinSelector.cupcake3.
        return shown.Split('\n').Where(l => l.StartsWith("Player") && l.Length == 7).ToArray();
    }

    [Fact]
    public void ClickingACharacterModelSavesItAndClickingElsewhereSavesNothing()
    {
        // HighScore sits at the origin, where no player box lies, so the click ray hits nothing
        // and nothing is saved.
        Play("CupCakeSelect", "click HighScore");
        Assert.Equal(0, PlayerPrefs.GetInt("selectedPlayer"));
        // Player3 stands at x = 300, so the ray cast at its position hits its box.
        Assert.Contains("Character 3 SELECTED", Play("CupCakeSelect", "click Player3"));
        Assert.Equal(3, PlayerPrefs.GetInt("selectedPlayer"));
    }

    [Fact]
    public void CupButtonsShowTheirPreviewAloneAndSelectedCupButtonsOnlySave()
    {
        // 35 is character 3's threshold, so the gate of SelectedCup33, HighScore.button3, is
        // active.
        PlayerPrefs.SetInt("BestScore", 35);
        // Cup2 prints its choice and shows its preview without saving. SelectedCup33 saves 3 and
        // shows no preview of its own.
        string shown = Play("CupCakeSelect", "click Cup2", "click SelectedCup33", "show");
        Assert.Contains("Character 2 SELECTED", shown);
        Assert.Equal(3, PlayerPrefs.GetInt("selectedPlayer"));
        Assert.Contains("\nCupCakeChoose.CupObject2\n", shown);
        Assert.DoesNotContain("CupCakeChoose.CupObject3\n", shown);
    }

    [Fact]
    public void TheSecondPageSavesCharactersUpToTwelve()
    {
        PlayerPrefs.SetInt("BestScore", 300);
        // 300 is the last threshold, so every gate up to button12 is active. Cup12 only prints,
        // while SelectedCup7 saves 7.
        Assert.Contains("Character 12 SELECTED", Play("CupCakeSelect2", "click Cup12", "click SelectedCup7"));
        Assert.Equal(7, PlayerPrefs.GetInt("selectedPlayer"));
    }

    [Fact]
    public void HighScoreShowsTheSavedValuesAndLocksCharactersAboveTheBestScore()
    {
        PlayerPrefs.SetInt("BestScore", 20);
        PlayerPrefs.SetInt("candyfinal", 7);
        string shown = Play("CupCakeSelect", "show", "click Cup3", "click SelectedCup33");
        // The order follows the creation order of HighScore's parts. button2 prints its bare name
        // because it has no text, canvas or button.
        Assert.Contains("HighScore.score \"Score: 20\"\nHighScore.score2 \"Score: 20\"\nHighScore.candy2 \"7\"\nHighScore.candy \"7\"\nHighScore.button2\n", shown);
        Assert.DoesNotContain("HighScore.button3", shown);
        // 20 is below character 3's threshold of 35, so neither click reaches CupCakeChoose.
        Assert.Contains("Cup3 can't be clicked\nSelectedCup33 can't be clicked", shown);
        Assert.Equal(0, PlayerPrefs.GetInt("selectedPlayer"));
    }

    [Fact]
    public void CharacterButtonsUnlockAtTheirBestScore()
    {
        // at[n - 2] is character n's threshold, so character 5 unlocks at at[3] = 55.
        int[] at = { 20, 35, 45, 55, 65, 70, 90, 130, 175, 200, 300 };
        for (int n = 2; n <= 12; n++)
            AssertUnlocksAt("BestScore", at[n - 2], "CupCakeSelect2", "HighScore.button" + n + "\n");
    }

    [Fact]
    public void BothCandyCharactersCanBeBoughtAndThenUsed()
    {
        // 115 covers both prices: 35 leaves 80, and 80 then leaves 0.
        PlayerPrefs.SetInt("candyfinal", 115);
        string shown = Play("CupCakeSelect2", "click Candy1Buy", "show", "click Candy1buyactive", "show");
        Assert.Contains("CupCakeChoose2.buttontexto \"Buy\"", shown);
        Assert.Contains("scene GamePlay2finalisimo\n", shown);
        Assert.Contains("PlayerSkinSelector.cupcake13\n", shown);
        Assert.Equal(80, PlayerPrefs.GetInt("candyfinal"));
        Assert.Equal(1, PlayerPrefs.GetInt("candy1buyactive"));
        // This session starts with the first candy already bought, which shows as Use. The second
        // candy's use click ends with character 14 saved.
        shown = Play("CupCakeSelect2", "click Candy1Buy", "click Candy2Buy", "show", "click Candy2buyactive");
        Assert.Contains("CupCakeChoose2.buttontexto \"Use\"", shown);
        Assert.Contains("CupCakeChoose2.buttontexto2 \"Buy\"", shown);
        Assert.Contains("scene GamePlay2finalisimo\n", shown);
        Assert.Equal(0, PlayerPrefs.GetInt("candyfinal"));
        Assert.Equal(1, PlayerPrefs.GetInt("candyrocket"));
        Assert.Equal(14, PlayerPrefs.GetInt("selectedPlayer"));
    }

    [Fact]
    public void AnOwnedCandyCharacterIsUsedWithoutPayingAgain()
    {
        // 35 buys only the first candy and leaves 0.
        PlayerPrefs.SetInt("candyfinal", 35);
        Play("CupCakeSelect2", "click Candy1Buy", "click Candy1buyactive");
        PlayerPrefs.SetInt("selectedPlayer", 1);
        // The purchase is already owned, so the use click saves 13 without charging again, and no
        // level loads here.
        string shown = Play("CupCakeSelect2", "click Candy1Buy", "show", "click Candy1buyactive", "show");
        Assert.Contains("CupCakeChoose2.botonbuy1 interactable", shown);
        Assert.DoesNotContain("scene GamePlay2finalisimo", shown);
        Assert.Equal(0, PlayerPrefs.GetInt("candyfinal"));
        Assert.Equal(13, PlayerPrefs.GetInt("selectedPlayer"));
    }

    [Fact]
    public void BuyButtonsTurnInteractableAtTheirPrice()
    {
        // Prices are 35 for the first candy's buy button and 80 for the second. Each is checked at
        // price - 1 and at the price, after clicking that buy button.
        AssertUnlocksAt("candyfinal", 35, "CupCakeSelect2", "CupCakeChoose2.botonbuy1 interactable", "click Candy1Buy");
        AssertUnlocksAt("candyfinal", 80, "CupCakeSelect2", "CupCakeChoose2.botonbuy2 interactable", "click Candy2Buy");
    }

    [Fact]
    public void LockedButtonsCannotBeClicked()
    {
        PlayerPrefs.SetInt("candyfinal", 34);
        // At 34 the purchase fails, so the use click is refused before and after it. Candy2 is
        // refused while scorespawn.buttonusar is inactive. Cup2 is refused below BestScore 20.
        string shown = Play("CupCakeSelect2", "click Candy1buyactive", "click Candy1Buy", "click Candy1buyactive", "click Candy2", "click Cup2");
        Assert.Contains("Candy1buyactive can't be clicked\nCandy1buyactive can't be clicked\nCandy2 can't be clicked\nCup2 can't be clicked", shown);
        Assert.Equal(34, PlayerPrefs.GetInt("candyfinal"));
        Assert.Equal(0, PlayerPrefs.GetInt("selectedPlayer"));
    }

    [Fact]
    public void TheSecondCandyCharactersUseButtonShowsOnceBought()
    {
        PlayerPrefs.SetInt("candyfinal", 80);
        Play("CupCakeSelect2", "click Candy2Buy", "click Candy2buyactive");
        // Cup1 does not change the saved choice, so 14 stays saved through this session.
        string shown = Play("CupCakeSelect2", "click Cup1", "show", "click Candy2");
        Assert.Contains("scorespawn.buttonusar canvas on", shown);
        Assert.Equal(14, PlayerPrefs.GetInt("selectedPlayer"));
    }

    [Fact]
    public void LevelsShowOnlyTheSavedCharacter()
    {
        // GamePlay builds only Player2, so a saved 3 shows no character there, while a saved 2
        // shows Player2.
        PlayerPrefs.SetInt("selectedPlayer", 3);
        PlayerPrefs.SetInt("BestScore", 50);
        string shown = Play("GamePlay2finalisimo", "show");
        Assert.Equal(new[] { "Player3" }, Characters(shown));
        Assert.Contains("PlayerSkinSelector.cupcake3\nPlayerSkinSelector.score \"Highscore: 50\"\nPlayerSkinSelector.score2 \"Highscore: 50\"", shown);
        shown = Play("Gameplay", "show");
        Assert.Equal(new[] { "Player3" }, Characters(shown));
        Assert.Empty(Characters(Play("GamePlay", "show")));
        PlayerPrefs.SetInt("selectedPlayer", 2);
        Assert.Contains("\nPlayer2\n", Play("GamePlay", "show"));
    }

    [Fact]
    public void NoSavedCharacterShowsTheFirst()
    {
        // With no save, GetInt gives 0, which both levels show as character 1.
        string shown = Play("GamePlay2finalisimo", "show") + Play("Gameplay", "show");
        Assert.Equal(new[] { "Player1", "Player1" }, Characters(shown));
        Assert.Contains("PlayerSkinSelector.cupcake1\n", shown);
    }

    [Fact]
    public void CandyIsAddedToTheSavedTotalAndRemoved()
    {
        PlayerPrefs.SetInt("candyfinal", 5);
        // A candy adds one to candyfinal, 5 → 6, and is removed, so the second touch finds no
        // Candy1.
        string shown = Play("GamePlay2finalisimo", "touch Player Candy1", "show", "touch Player Candy1");
        Assert.Contains("CoinScore.candyscore \" 6\"", shown);
        Assert.Contains("no Candy1 here", shown);
        Assert.Equal(6, PlayerPrefs.GetInt("candyfinal"));
    }

    [Fact]
    public void TheCollectableIsPickedUpByThePlayer()
    {
        // Touch sends the trigger both ways, so naming the Collectable first still reaches its
        // script with the Player's collider.
        string shown = Play("GamePlay2finalisimo", "touch Collectable Player", "show", "touch Collectable Player");
        Assert.Contains("Colectables.candyscore \"Score: 1\"", shown);
        Assert.Contains("no Collectable here", shown);
    }

    [Fact]
    public void PickupsIgnoreOtherTags()
    {
        PlayerPrefs.SetInt("candyfinal", 5);
        // Rock keeps the default tag, so neither pickup reacts and candyfinal stays 5.
        string shown = Play("GamePlay2finalisimo", "touch Player Rock", "touch Collectable Rock", "show");
        Assert.Contains("CoinScore.candyscore \" 5\"", shown);
        Assert.Contains("\nCollectable\nColectables.candyscore \"\"\nRock\n", shown);
        Assert.Equal(5, PlayerPrefs.GetInt("candyfinal"));
        shown = Play("Gameplay", "touch Player Rock", "show", "touch Player Coin1");
        Assert.Contains("Score.canvasopendoor canvas off", shown);
        // A coin touch prints no coin = line, since only chests print that count.
        Assert.DoesNotContain("coin = 1", shown);
    }

    [Fact]
    public void ChestsAreCountedOnceEach()
    {
        // The chest is removed on the first touch, so the second touch finds nothing.
        string shown = Play("Gameplay", "touch Player Chest1", "touch Player Chest1");
        Assert.Contains("coin = 1\n", shown);
        Assert.Contains("no Chest1 here", shown);
        Assert.DoesNotContain("coin = 2", shown);
    }

    [Fact]
    public void SixtyExpIsAddedToTheSavedTotalOnceAndOpensTheMenu()
    {
        PlayerPrefs.SetInt("scoreFinal", 100);
        // Three coins and two chests, then the Rock, add 60. The two show frames check that the 60
        // is added only once: 100 → 160, then → 220 after GamePlay's five coins.
        string shown = Play("Gameplay", "touch Player Coin1", "touch Player Coin2", "touch Player Coin3", "touch Player Chest1", "touch Player Chest2", "touch Player Rock", "show", "show");
        Assert.Contains("exp = 60", shown);
        Assert.Contains("Score.canvasmenu canvas on\nScore.canvasopendoor canvas on", shown);
        Assert.Equal(160, PlayerPrefs.GetInt("scoreFinal"));
        shown = Play("GamePlay", "touch Player Coin1", "touch Player Coin2", "touch Player Coin3", "touch Player Coin4", "touch Player Coin5", "touch Player Rock", "show", "show");
        Assert.Contains("scorescorisimo.canvasmenu canvas on", shown);
        Assert.Equal(220, PlayerPrefs.GetInt("scoreFinal"));
        Assert.Contains("menucandyfinal.score \"exp: 220\"", Play("Menu", "show"));
    }

    [Fact]
    public void TheMenuShowsTheSavedScoresAndItsUnlocks()
    {
        PlayerPrefs.SetInt("BestScore", 40);
        // BestScore 40 and scoreFinal 2342 are the top thresholds below, so every menu unlock is
        // on.
        PlayerPrefs.SetInt("scoreFinal", 2342);
        string shown = Play("Menu", "click Selectcaca", "show");
        Assert.Contains("CupcakeUnlockMenu.selectcontainer\nCupcakeUnlockMenu.cupcake2\nCupcakeUnlockMenu.cupcake3\nCupcakeUnlockMenu.cupcake4\n", shown);
        Assert.Contains("MenuScore.score \"score: 40\"\nMenuScore.bus2Unlockcanvas canvas on\nMenuScore.bus3Unlockcanvas canvas on\nMenuScore.bus4Unlockcanvas canvas on\n", shown);
        Assert.Contains("menucandyfinal.score \"exp: 2342\"\nmenucandyfinal.bus2Unlockcanvas canvas on\nmenucandyfinal.bus3Unlockcanvas canvas on\nmenucandyfinal.bus4Unlockcanvas canvas on\n", shown);
    }

    [Fact]
    public void MenuUnlocksAtTheirScores()
    {
        AssertUnlocksAt("BestScore", 13, "Menu", "MenuScore.bus2Unlockcanvas canvas on");
        AssertUnlocksAt("BestScore", 30, "Menu", "MenuScore.bus3Unlockcanvas canvas on");
        AssertUnlocksAt("BestScore", 40, "Menu", "MenuScore.bus4Unlockcanvas canvas on");
        AssertUnlocksAt("scoreFinal", 2320, "Menu", "menucandyfinal.bus2Unlockcanvas canvas on");
        AssertUnlocksAt("scoreFinal", 2335, "Menu", "menucandyfinal.bus3Unlockcanvas canvas on");
        AssertUnlocksAt("scoreFinal", 2342, "Menu", "menucandyfinal.bus4Unlockcanvas canvas on");
        AssertUnlocksAt("BestScore", 10, "Menu", "CupcakeUnlockMenu.cupcake2", "click Selectcaca");
        AssertUnlocksAt("BestScore", 20, "Menu", "CupcakeUnlockMenu.cupcake3", "click Selectcaca");
        AssertUnlocksAt("BestScore", 40, "Menu", "CupcakeUnlockMenu.cupcake4", "click Selectcaca");
    }

    [Fact]
    public void ButtonsGoBetweenScreensAndQuitEndsTheGame()
    {
        // A scene button loads its level within the same command's frame. The load commands in
        // between put the session back in the scene where the next button lives. GoToMainMenu
        // quits, so the final load Gameplay is never read.
        string shown = Play("Menu", "click OpenGamePlayLevel", "load Menu", "click Levelopen", "load CupCakeSelect", "click Gameplay",
            "load CupCakeSelect", "click NextPage", "click Back", "load Menu", "click Gotomainmenu", "show", "click GoToMainMenu", "load Gameplay");
        Assert.Equal(new[] { "Menu", "Gameplay", "Menu", "GamePlay", "CupCakeSelect", "GamePlay2finalisimo", "CupCakeSelect", "CupCakeSelect2", "CupCakeSelect", "Menu" },
            shown.Split('\n').Where(l => l.StartsWith("scene ")).Select(l => l.Substring(6)));
        // Gotomainmenu loads no scene but activates this container, which the show lists.
        Assert.Contains("\nMainMenuController.container\n", shown);
    }

    [Fact]
    public void WhatIsNotThereCannotBeClickedTouchedOrLoaded()
    {
        // Each failure prints its message and leaves Menu built, as the show's first line
        // confirms.
        string shown = Play("Menu", "click Nothing", "touch Player Coin1", "load Nowhere", "show");
        Assert.Contains("no Nothing here\nno Player here\nno scene Nowhere\nMainMenuController\n", shown);
    }
}
