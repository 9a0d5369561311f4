// Stand-in for the Unity player (not Unity itself): runs the scene's frames at 60 a second and turns the
// typed commands into the phone's touches and back key.
using System;
using System.Globalization;
using UnityEngine;

public class Player
{
    public const float Frame = 1f / 60f;

    public readonly Scene Scene = new Scene();
    private bool touching;
    private bool pressedOnPanel;

    /// <summary>Launches the game: its first frame.</summary>
    public Player()
    {
        PlayerLoop.Step(Frame);
    }

    /// <summary>A finger rests on screen pixel (x, y) for 0.1 s; while it is down, the next touch drags it on.</summary>
    public void Touch(float x, float y)
    {
        if (!touching)
        {
            pressedOnPanel = Scene.Panel.activeSelf;
        }
        touching = true;
        Input.SetTouch(new Vector2(x, y));
        Frames(0.1f);
    }

    /// <summary>The finger lifts for one frame. A tap that began and ends on the how-to-play panel presses its button.</summary>
    public void Release()
    {
        Input.SetTouch(null);
        if (touching && pressedOnPanel && Scene.Panel.activeSelf)
        {
            Scene.HowToPlayManager.Set_HowToPlay();
        }
        touching = false;
        Frames(Frame);
    }

    /// <summary>The phone's back key, which Unity reports as "escape", held for one frame and let go for one.</summary>
    public void Back()
    {
        Input.SetKey("escape", true);
        Frames(Frame);
        Input.SetKey("escape", false);
        Frames(Frame);
    }

    public void Wait(float seconds)
    {
        if (touching)
        {
            Release();
        }
        Frames(seconds);
    }

    private void Frames(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Frame) && !Application.hasQuit; i++)
        {
            PlayerLoop.Step(Frame);
        }
    }

    /// <summary>Runs one typed command; false if it is not one.</summary>
    public bool Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        float[] numbers = new float[words.Length];
        for (int i = 1; i < words.Length; i++)
        {
            if (!float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]))
            {
                return false;
            }
        }
        switch (words.Length > 0 ? words[0] + " " + (words.Length - 1) : "")
        {
            case "touch 2": Touch(numbers[1], numbers[2]); return true;
            case "release 0": Release(); return true;
            case "back 0": Back(); return true;
            case "wait 1": Wait(numbers[1]); return true;
            default: return false;
        }
    }
}
