// Stand-in for the Unity player's scene (not a Unity scene file): the objects the scene holds, their blank
// placeholder sprites, the game's scripts and every public reference the scene file would set.
using UnityEngine;
using UnityEngine.UI;

public class Scene
{
    /// <summary>
    /// Names for the item sprites that follow the numbers in storage.CellNum: index 26 gets
    /// "equal", 27 "row", and so on up to 30, "upto".
    /// </summary>
    private static readonly string[] ItemNames = { "equal", "row", "column", "around", "upto" };

    public readonly Camera Camera;
    /// <summary>
    /// One entry per board cell, 0 to 24, which ScreenText prints in rows of five; Tiles carry the
    /// cell's colour and Numbers its number or item sprite.
    /// </summary>
    public readonly GameObject[] Tiles = new GameObject[25];
    public readonly GameObject[] Numbers = new GameObject[25];
    /// <summary>
    /// Digit slots: six for a number with an even count of digits and five for an odd count, so a
    /// number can sit centred, as in "__45__".
    /// </summary>
    public readonly GameObject[] BestEven = Row("best even", 6), BestOdd = Row("best odd", 5);
    public readonly GameObject[] ScoreEven = Row("score even", 6), ScoreOdd = Row("score odd", 5);
    public readonly GameObject ReplayTime = Rendered("replayTime");
    public readonly GameObject GameOver = new GameObject("gameover");
    public readonly GameObject Panel = new GameObject("how to play");
    public readonly GameObject TouchToPlay = new GameObject("touch to play");
    public readonly Image PanelImage;
    public readonly Text Opening, Supplement, StepText, TouchToPlayText;

    public readonly CellManager CellManager;
    public readonly PlayerData PlayerData;
    public readonly HowToPlayManager HowToPlayManager;

    public Scene()
    {
        // The field initializers above add no MonoBehaviour, so this reset drops only the previous
        // scene's behaviours and coroutines. It must come before the managers are added below.
        // PlayerPrefs are not touched, so a new scene sees the data the last one saved.
        PlayerLoop.Reset();
        GameObject camera = new GameObject("Main Camera");
        // ScreenText reads an x below -5 as the title screen; the tests see x 0 once a game
        // starts.
        camera.transform.position = new Vector3(-10, 0, -10);
        Camera = camera.AddComponent<Camera>();
        for (int i = 0; i < 25; i++)
        {
            Tiles[i] = Rendered("Cell_Color " + i);
            Numbers[i] = Rendered("Cell_Num " + i);
        }
        PanelImage = Panel.AddComponent<Image>();
        Opening = new GameObject("opening").AddComponent<Text>();
        Supplement = new GameObject("supplement").AddComponent<Text>();
        StepText = new GameObject("steptext").AddComponent<Text>();
        TouchToPlayText = TouchToPlay.AddComponent<Text>();
        TouchToPlayText.text = "touch to play";

        // Each behaviour joins the frame loop as it is added, so this order is the order of their
        // Awake, Start and Update calls in every frame.
        GameObject managers = new GameObject("GameManager");
        Storage storage = managers.AddComponent<Storage>();
        PlayerData = managers.AddComponent<PlayerData>();
        SceneManager sceneManager = managers.AddComponent<SceneManager>();
        PrintText printText = managers.AddComponent<PrintText>();
        PrintCell printCell = managers.AddComponent<PrintCell>();
        CellManager = managers.AddComponent<CellManager>();
        TouchManager touchManager = managers.AddComponent<TouchManager>();
        HowToPlayManager = managers.AddComponent<HowToPlayManager>();
        Ads ads = managers.AddComponent<Ads>();

        // ScreenText treats a slot whose sprite is named "empty" as blank, just like a slot with
        // no sprite.
        storage.Empty = new Sprite { name = "empty" };
        storage.Cell_Color = Tiles;
        storage.Cell_Num = Numbers;
        for (int i = 0; i < storage.CellNum.Length; i++)
        {
            // Indices below 26 are named by their own number; for example, i = 27 gives
            // ItemNames[1], "row".
            storage.CellNum[i] = new Sprite { name = i < 26 ? i.ToString() : ItemNames[i - 26] };
        }
        for (int i = 0; i < storage.TextNum.Length; i++)
        {
            storage.TextNum[i] = new Sprite { name = i.ToString() };
        }
        for (int i = 0; i < storage.HowToPlay.Length; i++)
        {
            storage.HowToPlay[i] = new Sprite { name = "page " + (i + 1) };
        }

        // Every reference is set here, before Player's first PlayerLoop.Step runs any Awake or
        // Start, because AddComponent only queues behaviours.
        PlayerData._CellManager = CellManager;

        printText._Storage = storage;
        printText.evenText_best = BestEven;
        printText.oddText_best = BestOdd;
        printText.evenText_score = ScoreEven;
        printText.oddText_score = ScoreOdd;

        printCell._Storage = storage;
        printCell._CellManager = CellManager;

        CellManager._PrintText = printText;
        CellManager._PrintCell = printCell;
        CellManager._TouchManager = touchManager;
        CellManager._PlayerData = PlayerData;
        CellManager._Ads = ads;
        CellManager._Storage = storage;
        CellManager._SceneManager = sceneManager;
        CellManager.replayTime = ReplayTime;
        CellManager.gameover = GameOver;

        touchManager._CellManager = CellManager;
        touchManager._PrintCell = printCell;
        touchManager._SceneManager = sceneManager;
        touchManager._PlayerData = PlayerData;
        touchManager._HowToPlayManager = HowToPlayManager;

        sceneManager._PrintText = printText;
        sceneManager._TouchManager = touchManager;
        sceneManager._PlayerData = PlayerData;
        sceneManager._CellManager = CellManager;
        sceneManager.Camera = Camera;
        sceneManager.TouchToPlay = TouchToPlayText;
        sceneManager.TouchToPlayObject = TouchToPlay;

        HowToPlayManager._Storage = storage;
        HowToPlayManager._TouchManager = touchManager;
        HowToPlayManager._PlayerData = PlayerData;
        HowToPlayManager._SceneManager = sceneManager;
        HowToPlayManager._CellManager = CellManager;
        HowToPlayManager.panelObject = Panel;
        HowToPlayManager.howtoplayImage = PanelImage;
        HowToPlayManager.opening = Opening;
        HowToPlayManager.supplement = Supplement;
        HowToPlayManager.steptext = StepText;
    }

    /// <summary>
    /// The renderer starts with a null sprite and a white colour, which ScreenText shows as a blank
    /// slot.
    /// </summary>
    private static GameObject Rendered(string name)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.AddComponent<SpriteRenderer>();
        return gameObject;
    }

    /// <summary>
    /// Each slot is named after its row and index, from "best even 0" to "best even 5" for a
    /// six-slot row.
    /// </summary>
    private static GameObject[] Row(string name, int length)
    {
        GameObject[] row = new GameObject[length];
        for (int i = 0; i < length; i++)
        {
            row[i] = Rendered(name + " " + i);
        }
        return row;
    }
}
