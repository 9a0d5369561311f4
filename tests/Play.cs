using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, as Unity's is: one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Launches the game through host/ with its own PlayerPrefs file, and reads what the scene shows.</summary>
public static class Play
{
    /// <summary>Rows of 2,4,2,4,2 and 8,6,8,6,8 in one colour: no pair, no run, no 1. Cell 24 holds 10.</summary>
    public static int[] Numbers(bool ten = true) =>
        Enumerable.Range(0, 25).Select(i => i == 24 && ten ? 10 : (i / 5 % 2 == 0 ? 2 : 6) + i % 2 * 2).ToArray();

    public static Player Launch(string prefs = null)
    {
        PlayerPrefs.filePath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
        if (prefs != null)
        {
            File.WriteAllText(PlayerPrefs.filePath, prefs);
        }
        return new Player();
    }

    public static string Saved(int[] numbers, int[] colours, int score = 0, int best = 0, int playCount = 0, string tempValue = null) =>
        $"Connect=Connect\nBestScore={best}\nPlayCount={playCount}\nNumber={string.Join(",", numbers)}\n" +
        $"Color={string.Join(",", colours)}\ntempValue={tempValue ?? "1,1," + score + ",1"}\n";

    /// <summary>A saved game resumed from the title: the base board with "cell:number:colour" changes.</summary>
    public static Player Game(string cells = "", bool ten = true, int score = 0, int best = 0)
    {
        int[] numbers = Numbers(ten), colours = new int[25];
        foreach (string cell in cells.Split(',', StringSplitOptions.RemoveEmptyEntries))
        {
            int[] parts = cell.Split(':').Select(int.Parse).ToArray();
            numbers[parts[0]] = parts[1];
            colours[parts[0]] = parts[2];
        }
        Player player = Launch(Saved(numbers, colours, score, best));
        player.Touch(540, 300);
        player.Release();
        return player;
    }

    /// <summary>Drags over the cells in turn, releases, and lets the effects end.</summary>
    public static void Drag(Player player, params int[] cells)
    {
        foreach (int cell in cells)
        {
            player.Touch(156 + 192 * (cell % 5), 1344 - 192 * (cell / 5));
        }
        player.Release();
        player.Wait(0.5f);
    }

    public static string Number(Player player, int cell) => player.Scene.Numbers[cell].GetComponent<SpriteRenderer>().sprite.name;
    public static float NumberAlpha(Player player, int cell) => player.Scene.Numbers[cell].GetComponent<SpriteRenderer>().color.a;
    public static Color Tile(Player player, int cell) => player.Scene.Tiles[cell].GetComponent<SpriteRenderer>().color;
    public static string Slots(GameObject[] row) => string.Concat(row.Select(slot => slot.GetComponent<SpriteRenderer>().sprite.name is var name && name == "empty" ? "_" : name));
    public static string Cleared(Player player) => string.Join(",", Enumerable.Range(0, 25).Where(cell => Number(player, cell) == "1"));
}
