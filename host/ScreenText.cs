// Part of the stand-in for the Unity player: prints what the screen shows, read only from the scene's
// sprites, colours, texts and active objects.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public static class ScreenText
{
    public static string Of(Scene scene)
    {
        StringBuilder screen = new StringBuilder();
        // The scene starts the camera at x -10 for the title, and a game moves it to 0, so -5
        // separates the two screens.
        if (scene.Camera.transform.position.x < -5)
        {
            screen.AppendLine("title   best " + Digits(scene.BestEven, scene.BestOdd));
            if (scene.TouchToPlay.activeSelf)
            {
                // The alpha is printed to two decimals so its blinking shows from one print to the
                // next.
                screen.AppendLine("touch to play (alpha " + scene.TouchToPlayText.color.a.ToString("0.00") + ")");
            }
        }
        else
        {
            // Only the first even slot's colour is read, and it stands for the whole score.
            Color scoreColor = scene.ScoreEven[0].GetComponent<SpriteRenderer>().color;
            screen.Append("game   score " + Digits(scene.ScoreEven, scene.ScoreOdd) + " "
                          + (Hex(scoreColor) == Hex(Color.red) ? "red" : Hex(scoreColor) == Hex(Color.black) ? "black" : Hex(scoreColor)));
            if (scene.ReplayTime.activeSelf)
            {
                // With no sprite set, the name is null and prints as nothing.
                screen.Append("   replay in " + scene.ReplayTime.GetComponent<SpriteRenderer>().sprite?.name);
            }
            screen.AppendLine();
            for (int i = 0; i < 25; i++)
            {
                SpriteRenderer number = scene.Numbers[i].GetComponent<SpriteRenderer>();
                // Each cell prints as its number sprite's name right-aligned in six characters,
                // then its tile colour in hex, then a star if the number is faded (alpha below 1).
                screen.Append($"{number.sprite?.name,6} {Hex(scene.Tiles[i].GetComponent<SpriteRenderer>().color)}{(number.color.a < 1 ? "*" : " ")}");
                // Cells 4, 9, 14, 19 and 24 end a line, which gives a 5 by 5 grid.
                if (i % 5 == 4)
                {
                    screen.AppendLine();
                }
            }
            if (scene.GameOver.activeSelf)
            {
                screen.AppendLine("GAME OVER");
            }
        }
        if (scene.Panel.activeSelf)
        {
            screen.AppendLine("how to play " + scene.StepText.text + "  [" + scene.PanelImage.sprite?.name + "]");
            // Lines after a CRLF are indented to match the first line; a null text prints as an
            // indented blank line.
            screen.AppendLine("  " + scene.Opening.text?.Replace("\r\n", "\n  "));
            screen.AppendLine("  " + scene.Supplement.text?.Replace("\r\n", "\n  "));
        }
        return screen.ToString();
    }

    /// <summary>The digits and the slots they stand in, such as "45 [__45__]".</summary>
    private static string Digits(GameObject[] even, GameObject[] odd)
    {
        // The even row is used if any of its slots shows a digit; otherwise the odd row is used.
        GameObject[] row = even.Any(Shown) ? even : odd;
        // sprite.name is read only after Shown has checked that the sprite is not null.
        string slots = string.Concat(row.Select(slot => Shown(slot) ? slot.GetComponent<SpriteRenderer>().sprite.name : "_"));
        return slots.Replace("_", "") + " [" + slots + "]";
    }

    private static bool Shown(GameObject slot)
    {
        Sprite sprite = slot.GetComponent<SpriteRenderer>().sprite;
        return sprite != null && sprite.name != "empty";
    }

    public static string Hex(Color color)
    {
        // Each channel is scaled to 0–255, rounded and written as two hex digits in RGBA order:
        // Color.red gives "FF0000FF", and alpha 170/255 gives "AA".
        return string.Concat(new[] { color.r, color.g, color.b, color.a }.Select(value => ((int)Math.Round(value * 255)).ToString("X2")));
    }
}
