using UnityEngine;

public class Storage : MonoBehaviour {

    public Sprite Empty;

    public GameObject[] Cell_Color = new GameObject[25];
    public GameObject[] Cell_Num = new GameObject[25];

    public Sprite[] CellNum = new Sprite[31]; //숫자 음절 31개

    public Sprite[] TextNum = new Sprite[10];

    public Sprite[] HowToPlay = new Sprite[6]; //도움말 문구 사진

    /// <summary>
    /// Done in Awake so that number positions and scales are reset before any Start reads cell 0's
    /// scale as the base.
    /// </summary>
    void Awake() { //셀의 숫자 스프라이트 사이즈 조정

        Vector2 TempV;
        TempV.x = 0;
        TempV.y = 0;
        Vector2 TempscaleV;
        TempscaleV.x = 4;
        TempscaleV.y = 4;

        for (int i = 0; i < Cell_Num.Length; i++) {
            Cell_Num[i].transform.localPosition = TempV;
            Cell_Num[i].transform.localScale = TempscaleV;
        }
    }

    // Use this for initialization
    void Start () {
        // Keeps the screen from dimming while the game is running.
        Screen.sleepTimeout = SleepTimeout.NeverSleep; //핸드폰 자동꺼짐 비활성화
    }

    // Update is called once per frame
    void Update () {
        
    }
}
