/*
 * Checks the game's rules end to end: each test resumes a saved board through Play.Game with a few
 * "cell:number:colour" changes, drives touches through Play.Drag or the Player, then reads the
 * score, sprite names, alphas and saved PlayerPrefs back from the scene. Cells are indices 0 to
 * 24, five to a row, and the same index list both drives the drag and picks the cells to check.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>
/// The rules the jobs rest on. The base board (see Play.Numbers), all in colour 0:
///  2 4 2 4 2 / 8 6 8 6 8 / 2 4 2 4 2 / 8 6 8 6 8 / 2 4 2 4 10
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Turns "0,1,6" into {0, 1, 6}; a path is never empty here.
    /// </summary>
    private static int[] Cells(string path) => path.Split(',').Select(int.Parse).ToArray();

    [Theory]
    [InlineData("0:3:0,1:3:0", "0,1")]                          // same number, same colour
    [InlineData("0:3:1,1:3:2,2:3:1", "0,1,2")]                  // third cell in the first cell's colour
    [InlineData("0:3:1,1:3:2,6:3:3", "0,1,6")]                  // same numbers turning a corner
    [InlineData("0:3:0,1:3:1,2:3:2,3:3:3,4:3:1", "0,1,2,3,4")]  // a fifth same number
    [InlineData("0:3:1,1:4:1,2:5:2", "0,1,2")]                  // rising into another colour
    [InlineData("0:3:1,1:4:1,6:5:1", "0,1,6")]                  // rising chain turning a corner
    [InlineData("0:26:0", "0,1,2")]                             // a linked item takes one cell only
    [InlineData("7:27:0", "7,8")]                               // a tap item dragged on
    public void Chain_IsCancelledByAWrongLink(string cells, string path)
    {
        Player player = Game(cells);
        // Snapshot the sprites first, so a cancelled chain can be compared cell by cell.
        string[] before = Cells(path).Select(cell => Number(player, cell)).ToArray();
        Drag(player, Cells(path));
        Assert.Equal(0, player.Scene.CellManager.Score);
        Assert.Equal(before, Cells(path).Select(cell => Number(player, cell)));
        // Every tile on the path must be back at alpha 170/255, about 0.667, checked to three
        // decimals.
        Assert.All(Cells(path), cell => Assert.Equal(170f / 255f, Tile(player, cell).a, 3));
    }

    /// <summary>
    /// First row: two 3s in colours 1 and 2 give 6 * 3 * 2 = 36 and leave "4" on cell 1, the same
    /// 36 that Back and Replay expect below.
    /// </summary>
    [Theory]
    [InlineData("0:3:1,1:3:2", "0,1", 6 * 3 * 2, "4")]
    [InlineData("0:3:0,1:3:1,2:3:2,3:3:3", "0,1,2,3", 12 * 3 * 4, "equal")]
    [InlineData("10:2:1,5:3:1,0:4:1", "10,5,0", 9 * 4 * 3, "column")]
    [InlineData("0:2:1,1:3:1,2:4:1,3:5:1", "0,1,2,3", 14 * 5 * 4 * 2, "around")]
    [InlineData("0:1:1,1:2:1,2:3:1,3:4:1,4:5:1", "0,1,2,3,4", 15 * 5 * 5 * 5, "upto")]
    public void Chain_ScoresAndGivesTheLastCellItsNumberOrItem(string cells, string path, int score, string last)
    {
        Player player = Game(cells);
        Drag(player, Cells(path));
        Assert.Equal(score, player.Scene.CellManager.Score);
        Assert.Equal(last, Number(player, Cells(path).Last()));
        // Cleared lists the cells showing "1" in ascending order, so the path without its last
        // cell is sorted before comparing.
        Assert.Equal(string.Join(",", Cells(path).SkipLast(1).Order()), Cleared(player));
    }

    /// <summary>
    /// Each expected score adds the base-board numbers of the cleared cells, counting 10 for every
    /// item cell; in the first row, item 0 plus cells 1, 5 and 6 gives 10 + 4 + 8 + 6 = 28.
    /// </summary>
    [Theory]
    [InlineData("0:29:0", 0, "0,1,5,6", 10 + 4 + 8 + 6)]
    [InlineData("24:29:0", 24, "18,19,23,24", 10 + 6 + 8 + 4)]
    [InlineData("14:27:0", 14, "10,11,12,13,14", 10 + 2 + 4 + 2 + 4)]
    [InlineData("20:28:0", 20, "0,5,10,15,20", 10 + 2 + 8 + 2 + 8)]
    [InlineData("0:27:0,4:28:0", 0, "0,1,2,3,4,9,14,19,24", 10 + 4 + 2 + 4 + 10 + (10 + 8 + 2 + 8 + 10))]
    [InlineData("0:27:0,2:27:0", 0, "0,1,2,3,4", 10 + 4 + 10 + 4 + 2 + (10 + 4 + 4 + 2))]
    [InlineData("0:28:0,10:28:0", 0, "0,5,10,15,20", 10 + 8 + 10 + 8 + 2 + (10 + 8 + 8 + 2))]
    [InlineData("0:29:0,1:29:0", 0, "0,1,2,5,6,7", 10 + 10 + 8 + 6 + (10 + 2 + 8 + 6 + 8))]
    public void TappedItem_ClearsItsAreaWithinTheBoard_AndSetsOffItemsThereAtTheirOwnCells(string cells, int tapped, string cleared, int score)
    {
        Player player = Game(cells);
        // Resuming alone must not score.
        Assert.Equal(0, player.Scene.CellManager.Score);
        Drag(player, tapped);
        // Dragging one cell is a tap; the extra wait lets items set off by the tap finish.
        player.Wait(0.5f);
        Assert.Equal(score, player.Scene.CellManager.Score);
        Assert.Equal(cleared, Cleared(player));
    }

    /// <summary>
    /// In the first row, cell 11 holds 4, so the expected cleared cells are the 2s and 4s: rows 0,
    /// 2 and 4 except cell 24.
    /// </summary>
    [Theory]
    [InlineData("0:30:0", 11, "0,1,2,3,4,10,11,12,13,14,20,21,22,23", 10 + 12 + 14 + 12)]
    [InlineData("0:26:0,1:27:0", 1, "", 0)]
    public void LinkedItem_ClearsUpToTheLinkedNumber_AndNothingWhenLinkedToAnItem(string cells, int target, string cleared, int score)
    {
        Player player = Game(cells);
        Drag(player, 0, target);
        Assert.Equal(score, player.Scene.CellManager.Score);
        Assert.Equal(cleared, Cleared(player));
    }

    [Theory]
    [InlineData("12:7:1,13:7:2,8:7:2,3:6:2", false)]   // a run beside the touched cells
    [InlineData("12:7:1,13:7:2,0:4:1", false)]         // a pair far from them
    [InlineData("12:7:1,13:7:2", true)]                // a cell of 10
    public void GameOver_IsNotCalledWhileAMoveIsLeft(string cells, bool ten)
    {
        // Cells 12 and 13 become 7s in two colours; with ten false, cell 24 no longer holds 10, so
        // only the listed cells leave a move.
        Player player = Game(cells, ten);
        Drag(player, 12, 13);
        player.Wait(1f);
        Assert.False(player.Scene.GameOver.activeSelf);
    }

    [Theory]
    [InlineData("", "24")]
    [InlineData("0:2:1,5:3:1,10:4:1", "0,5,10")]
    public void Hint_BlinksACellOfTenOrARun(string cells, string blinking)
    {
        Player player = Game(cells);
        // After 10.3 seconds idle, the blinking cells are those whose number sprite has alpha
        // below 1.
        player.Wait(10.3f);
        Assert.Equal(blinking, string.Join(",", Enumerable.Range(0, 25).Where(cell => NumberAlpha(player, cell) < 1)));
    }

    [Theory]
    [InlineData(7, "__7__", "______")]
    [InlineData(123456, "_____", "123456")]
    public void Score_FillsTheMiddleSlots(int score, string odd, string even)
    {
        // The score reaches the scene through the third field of tempValue in the saved text.
        Player player = Game(score: score);
        Assert.Equal(odd, Slots(player.Scene.ScoreOdd));
        Assert.Equal(even, Slots(player.Scene.ScoreEven));
    }

    [Fact]
    public void Back_SavesTheBoardAsCommaSeparatedValues()
    {
        Player player = Game("0:3:1,1:3:2");
        Drag(player, 0, 1);
        player.Back();
        Assert.Equal(string.Join(",", Enumerable.Range(0, 25).Select(cell => Number(player, cell))), PlayerPrefs.GetString("Number"));
        Assert.Equal(string.Join(",", player.Scene.CellManager.CellState.Select(cell => cell.Color)), PlayerPrefs.GetString("Color"));
        // The third field of tempValue is the score, 36 after the chain above.
        Assert.Equal("1,1,36,1", PlayerPrefs.GetString("tempValue"));
    }

    [Fact]
    public void Replay_IsRefusedDuringTheCountdown()
    {
        Player player = Game("0:3:1,1:3:2");
        Drag(player, 0, 1);
        // After the drag, a touch at (118, 1805) must leave the score at 36 and the countdown
        // object still active.
        player.Touch(118, 1805);
        player.Release();
        Assert.Equal(36, player.Scene.CellManager.Score);
        Assert.True(player.Scene.ReplayTime.activeSelf);
    }
}
