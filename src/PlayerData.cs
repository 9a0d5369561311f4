/*
 * Keeps the best score, play count, a 25-cell board of number and color values, and a four-slot
 * tempValue array in PlayerPrefs. Awake loads them before any Start runs, writing zeroed defaults
 * on first run when the "Connect" key is absent. Arrays are stored as comma-joined strings and
 * parsed back by index. Each save method rewrites only its own keys, and SaveData_NumberAndColor
 * first copies the board from _CellManager and then updates two tempValue slots.
 */
using UnityEngine;

public class PlayerData : MonoBehaviour {
    public CellManager _CellManager;
    public int BestScore;
    public int PlayCount;
    /// <summary>
    /// Number and Color are parallel arrays with one entry per cell; the loops index Color by
    /// Number.Length, so both must stay the same length.
    /// </summary>
    public int[] Number = new int[25];
    public int[] Color = new int[25];
    public int[] tempValue = new int[4];

    void Awake() {
        LoadData();
    }

    // Use this for initialization
    void Start () {
     
    }
	
    // Update is called once per frame
    void Update () {
		
    }

    void LoadData() {
        // Only the presence of the "Connect" key is checked; its value is never read.
        if (PlayerPrefs.HasKey("Connect") == false) { //초기화
            PlayerPrefs.SetString("Connect", "Connect");

            BestScore = 0;
            PlayerPrefs.SetInt("BestScore", BestScore);

            PlayCount = 0;
            PlayerPrefs.SetInt("PlayCount", PlayCount);

            for (int i = 0; i < Number.Length; i++) {
                Number[i] = 0;
                Color[i] = 0;
            }

            string Num = string.Empty;
            string Col = string.Empty;
            // Commas go between entries but not after the last, e.g. {3,0,7} becomes "3,0,7",
            // which Split(',') turns back into exactly three entries.
            for (int i = 0; i < Number.Length; i++) {
                if (i < Number.Length - 1) {
                    Num = Num + Number[i].ToString() + ",";
                    Col = Col + Color[i].ToString() + ",";
                } else {
                    Num += Number[i].ToString();
                    Col += Color[i].ToString();
                }
            }
            PlayerPrefs.SetString("Number", Num);
            PlayerPrefs.SetString("Color", Col);

            for (int i = 0; i < tempValue.Length; i++) {
                tempValue[i] = 0;
            }

            string tempV = string.Empty;
            for (int i = 0; i < tempValue.Length; i++) {
                if (i < tempValue.Length - 1) {
                    tempV = tempV + tempValue[i].ToString() + ",";
                } else {
                    tempV += tempValue[i].ToString();
                }
            }
            PlayerPrefs.SetString("tempValue", tempV);

        } else {
            BestScore = PlayerPrefs.GetInt("BestScore");

            PlayCount = PlayerPrefs.GetInt("PlayCount");

            // Num[i] throws if the saved string has fewer entries than the array, and
            // Convert.ToInt32 throws on a non-numeric entry.
            string[] Num = PlayerPrefs.GetString("Number").Split(',');
            for (int i = 0; i < Number.Length; i++) {
                Number[i] = System.Convert.ToInt32(Num[i]);
            }

            string[] Col = PlayerPrefs.GetString("Color").Split(',');
            for (int i = 0; i < Color.Length; i++) {
                Color[i] = System.Convert.ToInt32(Col[i]);
            }

            string[] temp = PlayerPrefs.GetString("tempValue").Split(',');
            for (int i = 0; i < tempValue.Length; i++) {
                tempValue[i] = System.Convert.ToInt32(temp[i]);
            }
        }
    }

    public void SaveDataBestScore() {
        PlayerPrefs.SetInt("BestScore", BestScore);
    }

    public void SaveData_PlayCount() {
        PlayerPrefs.SetInt("PlayCount", PlayCount);
    }

    public void SaveData_NumberAndColor() {
        for (int i = 0; i < Number.Length; i++) {
            // Requires _CellManager.CellState to have at least as many entries as Number.
            Number[i] = _CellManager.CellState[i].Num;
            Color[i] = _CellManager.CellState[i].Color;
        }

        string Num = string.Empty;
        string Col = string.Empty;
        for (int i = 0; i < Number.Length; i++) {
            if (i < Number.Length - 1) {
                Num = Num + Number[i].ToString() + ",";
                Col = Col + Color[i].ToString() + ",";
            } else {
                Num += Number[i].ToString();
                Col += Color[i].ToString();
            }
        }
        PlayerPrefs.SetString("Number", Num);
        PlayerPrefs.SetString("Color", Col);

        // Slot 1 is set to 1 and slot 2 to the current score; each call re-serializes and rewrites
        // the whole "tempValue" string.
        SaveData_tempValue(1, 1);
        SaveData_tempValue(2, _CellManager.Score);
    }

    /// <summary>
    /// tempType must be 0 to 3 or the write throws; the array is updated first so the saved string
    /// includes the new value.
    /// </summary>
    public void SaveData_tempValue(int tempType, int Value) {
        tempValue[tempType] = Value;

        string tempV = string.Empty;
        for (int i = 0; i < tempValue.Length; i++) {
            if (i < tempValue.Length - 1) {
                tempV = tempV + tempValue[i].ToString() + ",";
            } else {
                tempV += tempValue[i].ToString();
            }
        }
        PlayerPrefs.SetString("tempValue", tempV);
    }

}
