/*
 * Exercises the game end to end through host's Player: each test builds a scene, feeds it touches,
 * releases, back presses and waits, then checks the scene's objects, the score and the saved
 * PlayerPrefs. Board setup and inspection go through helpers imported statically from Play. Every
 * new Player runs PlayerLoop.Reset, so its frame loop, input and clock start fresh, while
 * PlayerPrefs stay in their file from one Player to the next within a test. Touch pixels map to
 * world units through the stub camera: 1920 pixels over 10 units is 192 pixels per unit, counted
 * from the screen's centre (540, 960).
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>One test a job of the game, played through host/.</summary>
public class JobTests
{
    [Fact]
    public void J1_HowToPlay_ShowsAtFirstLaunch_TurnsPages_AndOpensFromHelp()
    {
        // After Launch the panel is open at page 1. Each tap at (540, 900) begins and ends on the
        // panel, so Player.Release calls Set_HowToPlay: five taps reach page 6 and the sixth
        // closes the panel.
        Player player = Launch();
        Assert.True(player.Scene.Panel.activeSelf);
        Assert.Equal("1 / 6", player.Scene.StepText.text);
        for (int page = 2; page <= 6; page++)
        {
            player.Touch(540, 900);
            player.Release();
            Assert.Equal(page + " / 6", player.Scene.StepText.text);
            Assert.Equal("page " + page, player.Scene.PanelImage.sprite.name);
        }
        player.Touch(540, 900);
        player.Release();
        Assert.False(player.Scene.Panel.activeSelf);

        // The second Player resets the frame loop but reads the same PlayerPrefs file, and its
        // panel stays closed until the tap at (962, 1805), which is 2.2 units right of and 4.4 up
        // from the camera's centre.
        player = new Player();
        Assert.False(player.Scene.Panel.activeSelf);
        player.Touch(962, 1805);
        player.Release();
        Assert.Equal("1 / 6", player.Scene.StepText.text);

        player = Game();
        player.Touch(962, 1805);
        // Here the assert follows Touch alone, with no Release, so in a game the panel opens while
        // the finger is still down.
        Assert.True(player.Scene.Panel.activeSelf);
    }

    [Fact]
    public void J2_Title_CentresBestScore_AndBlinksPrompt()
    {
        Player player = Launch(Saved(Numbers(), new int[25], best: 45));
        Assert.Equal(-10, player.Scene.Camera.transform.position.x);
        Assert.Equal("__45__", Slots(player.Scene.BestEven));
        Assert.Equal("_____", Slots(player.Scene.BestOdd));
        float alpha = player.Scene.TouchToPlayText.color.a;
        // 0.3 s is 18 frames; the prompt stays active while its alpha changes.
        player.Wait(0.3f);
        Assert.True(player.Scene.TouchToPlay.activeSelf);
        Assert.NotEqual(alpha, player.Scene.TouchToPlayText.color.a);
    }

    [Fact]
    public void J3_NewGame_DealsOnes_CountsDown_AndShowsAnAdEveryThirdGame()
    {
        Player player = Launch(Saved(Numbers(), new int[25], playCount: 2, tempValue: "1,0,0,0"));
        // Output is captured only from here, so the single expected line shows this third game
        // (saved play count 2) shows the ad exactly once.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        player.Touch(540, 300);
        player.Release();
        Assert.Equal(0, player.Scene.Camera.transform.position.x);
        Assert.All(Enumerable.Range(0, 25), cell => Assert.Equal("1", Number(player, cell)));
        Assert.True(Enumerable.Range(0, 25).Select(cell => ScreenText.Hex(Tile(player, cell))).Distinct().Count() > 1);
        Assert.All(Enumerable.Range(0, 25), cell => Assert.Contains(ScreenText.Hex(Tile(player, cell)), new[] { "FFAAD2AA", "FFE600AA", "96FF91AA", "8CA0FFAA" }));
        Assert.Equal("__0__", Slots(player.Scene.ScoreOdd));
        // The countdown sprite starts at "5" and reads "1" after 4.5 s, which is 270 frames.
        Assert.Equal("5", player.Scene.ReplayTime.GetComponent<SpriteRenderer>().sprite.name);
        player.Wait(4.5f);
        Assert.Equal("1", player.Scene.ReplayTime.GetComponent<SpriteRenderer>().sprite.name);
        Assert.Equal("interstitial ad shown" + Environment.NewLine, output.ToString());
        Assert.Equal(0, PlayerPrefs.GetInt("PlayCount"));
    }

    [Fact]
    public void J4_SameNumberChain_ScoresAndRaisesTheLastCell()
    {
        Player player = Game("0:3:1,1:3:2,2:3:3");
        Drag(player, 0, 1, 2);
        // The expected scores are written as products: 9 × 3 × 3 = 81 here, and 9 × 4 × 3 = 108 in
        // J5.
        Assert.Equal(9 * 3 * 3, player.Scene.CellManager.Score);
        Assert.Equal("4", Number(player, 2));
        Assert.Equal("0,1", Cleared(player));
    }

    [Fact]
    public void J5_RisingChain_GivesTheRowItem()
    {
        Player player = Game("0:2:1,1:3:1,2:4:1");
        Drag(player, 0, 1, 2);
        Assert.Equal(9 * 4 * 3, player.Scene.CellManager.Score);
        Assert.Equal("row", Number(player, 2));
        Assert.Equal("0,1", Cleared(player));
    }

    [Fact]
    public void J6_TappedRowItem_ClearsItsRow()
    {
        Player player = Game("7:27:0");
        Drag(player, 7);
        // Cell 7 is in the second row, so cells 5 to 9 clear; the five terms add up to 38.
        Assert.Equal(10 + 8 + 6 + 6 + 8, player.Scene.CellManager.Score);
        Assert.Equal("5,6,7,8,9", Cleared(player));
    }

    [Fact]
    public void J7_EqualNumbersItem_ClearsEveryCellOfTheLinkedNumber()
    {
        Player player = Game("0:26:0");
        Drag(player, 0, 5);
        // The total is 10 + 6 × 8 = 58, for the item's own cell and the six other cells cleared
        // with it.
        Assert.Equal(10 + 6 * 8, player.Scene.CellManager.Score);
        Assert.Equal("0,5,7,9,15,17,19", Cleared(player));
    }

    [Fact]
    public void J8_WrongLink_CancelsTheChainUntilRelease()
    {
        Player player = Game("0:3:1,1:3:1,2:3:2");
        // Pixel x 156, 348 and 540 at y 1344 map to world x -2, -1 and 0 at y 2, one unit apart.
        // The third link, from a 3 to a 2, dims the tiles to alpha 170/255, and the chain scores
        // nothing.
        player.Touch(156, 1344);
        player.Touch(348, 1344);
        player.Touch(540, 1344);
        Assert.Equal(170f / 255f, Tile(player, 0).a, 3);
        Assert.Equal(170f / 255f, Tile(player, 2).a, 3);
        player.Release();
        player.Wait(0.5f);
        Assert.Equal(0, player.Scene.CellManager.Score);
        Assert.Equal("3", Number(player, 0));
    }

    [Fact]
    public void J9_Score_IsCentredAndTurnsRedAboveTheBest()
    {
        // A three-digit score moves from the six-slot even row to the five-slot odd row, and 126
        // is above the best of 100, so it turns red.
        Player player = Game("0:3:1,1:3:2", score: 90, best: 100);
        Assert.Equal("__90__", Slots(player.Scene.ScoreEven));
        Assert.Equal(Color.black, player.Scene.ScoreOdd[0].GetComponent<SpriteRenderer>().color);
        Drag(player, 0, 1);
        Assert.Equal("_126_", Slots(player.Scene.ScoreOdd));
        Assert.Equal("______", Slots(player.Scene.ScoreEven));
        Assert.Equal(Color.red, player.Scene.ScoreOdd[0].GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void J10_Hint_BlinksAMoveAfterTenIdleSeconds_UntilTheNextTouch()
    {
        Player player = Game("12:8:1");
        // After 9.5 idle seconds no number is faded. By 10.2 s cells 12 and 7 blink while cell 24
        // does not, and the touch at (540, 300) brings cell 12 back to full alpha.
        player.Wait(9.5f);
        Assert.Equal(1f, NumberAlpha(player, 12));
        player.Wait(0.7f);
        Assert.True(NumberAlpha(player, 12) < 1f);
        Assert.True(NumberAlpha(player, 7) < 1f);
        Assert.Equal(1f, NumberAlpha(player, 24));
        player.Touch(540, 300);
        Assert.Equal(1f, NumberAlpha(player, 12));
    }

    /// <summary>7 and 7 at cells 12 and 13 are the only move; after it no pair or run is left.</summary>
    [Fact]
    public void J11_GameOver_FollowsTheLastMoveAboutASecondLater_AndKeepsTheBest()
    {
        Player player = Game("12:7:1,13:7:2", ten: false, best: 50);
        // Game over is not shown when the drag ends but appears within 0.6 s more. The best
        // becomes 14 × 7 × 2 = 196, replacing the saved 50.
        Drag(player, 12, 13);
        Assert.False(player.Scene.GameOver.activeSelf);
        player.Wait(0.6f);
        Assert.True(player.Scene.GameOver.activeSelf);
        Assert.Equal(14 * 7 * 2, PlayerPrefs.GetInt("BestScore"));
        Assert.Equal("1,0,0,0", PlayerPrefs.GetString("tempValue"));
    }

    [Fact]
    public void J12_Replay_AfterTheCountdown_DealsANewBoard()
    {
        Player player = Game("0:3:1,1:3:2");
        Drag(player, 0, 1);
        // After 5 s the countdown is hidden. The tap at (118, 1805), 2.2 units left of and 4.4 up
        // from centre, deals a board with every cell cleared and the score at 0.
        player.Wait(5f);
        Assert.False(player.Scene.ReplayTime.activeSelf);
        player.Touch(118, 1805);
        player.Release();
        Assert.Equal("0,1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24", Cleared(player));
        Assert.Equal("__0__", Slots(player.Scene.ScoreOdd));
        Assert.True(player.Scene.ReplayTime.activeSelf);
    }

    [Fact]
    public void J13_Back_SavesTheGame_TheTitleResumesIt_AndBackOnTheTitleQuits()
    {
        Player player = Game("0:3:1,1:3:2");
        Drag(player, 0, 1);
        string[] board = Enumerable.Range(0, 25).Select(cell => Number(player, cell) + ScreenText.Hex(Tile(player, cell))).ToArray();
        // A back in a game returns to the title (x -10) without quitting, and touching the title
        // restores the same board and score 36. The later pair of backs goes from the game to the
        // title and then quits.
        player.Back();
        Assert.Equal(-10, player.Scene.Camera.transform.position.x);
        Assert.False(Application.hasQuit);
        player.Touch(540, 300);
        player.Release();
        Assert.Equal(board, Enumerable.Range(0, 25).Select(cell => Number(player, cell) + ScreenText.Hex(Tile(player, cell))));
        Assert.Equal("__36__", Slots(player.Scene.ScoreEven));
        player.Back();
        player.Back();
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void J14_SavedData_IsReadBackOnTheNextRun()
    {
        Player player = Launch();
        for (int page = 1; page <= 6; page++)
        {
            player.Touch(540, 900);
            player.Release();
        }
        player.Touch(540, 300);
        player.Release();
        string[] board = Enumerable.Range(0, 25).Select(cell => ScreenText.Hex(Tile(player, cell))).ToArray();
        // These two backs go from the game to the title and then quit, after which Frames steps
        // nothing; the next Player's scene clears hasQuit.
        player.Back();
        player.Back();

        player = new Player();
        Assert.False(player.Scene.Panel.activeSelf);
        player.Touch(540, 300);
        player.Release();
        Assert.Equal(board, Enumerable.Range(0, 25).Select(cell => ScreenText.Hex(Tile(player, cell))));
        Assert.Equal(2, PlayerPrefs.GetInt("PlayCount"));
    }
}
