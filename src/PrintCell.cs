using UnityEngine;

/// <summary>
/// Each of the three effects keeps a list of cell indices plus a count (ArrayPoint_*), and Update
/// steps each effect once per frame while its count is above zero.
/// </summary>
public class PrintCell : MonoBehaviour { //셀에 숫자와 색을 칠하는(?) 역할

    public Storage _Storage;
    public CellManager _CellManager;

    private Vector2 TempScale_Col, TempScale_Num;
    private float colorSpeed, numSpeed, hintSpeed;

    public int ArrayPoint_Col; //출력해야하는 셀들의 배열의 끝을 가르키는 포인터 변수들
    public int ArrayPoint_Num;
    public int ArrayPoint_Hint;

    /// <summary>
    /// Each effect type is a small state machine. 0 means not started, and 1 and 2 are its phases.
    /// </summary>
    public struct s_CellState
    { //셀 한개의 상태. 해당 셀이 가져야할 (숫자, 색)의 정보는 CellManager에 있음
        public SpriteRenderer NumRenderer;
        public SpriteRenderer ColorRenderer;
        public int ColorEffectType; //색 효과의 타입 (사라짐 -> 나타남)
        public int NumEffectType; //숫자 커졌다 작아지는 효과의 타입 (작아짐 ->. 커짐 -> 작아짐)
        public int HintEffectType; // 숫자 커고 작아지는 효과의 타입 (계속 출력됨 -> 작아짐 -> 커짐 -> 계속 출력됨)
    }
    private s_CellState[] CellState = new s_CellState[25];

    /// <summary>
    /// Entries 0 to 3 are tile colours at alpha 170/255, picked by Random.Range(0, 4), whose upper
    /// bound is exclusive. Entry 4 is opaque white.
    /// </summary>
    private Color[] TempColor = new Color[5];
    
    private int[] CellArray_Col = new int[25]; //출력해야하는 셀들을 저장하는 배열 (색)
    private int[]  CellArray_Num = new int[25]; //출력해야하는 셀들을 저장하는 배열 (숫자)
    private int[] CellArray_Hint = new int[3]; //출력해야하는 힌트들을 저장하는 배열


    // Use this for initialization
    void Start () {
        SetTempColor();
        Set_CellState_Initialization();
        SetTempValue();
    }
	
	// Update is called once per frame
	void Update () {

        if (ArrayPoint_Col > 0) {
            PrintEffect_Col(); //출력해야하는 셀이 있을 경우 출력해주는 함수
        }

        if (ArrayPoint_Num > 0) {
            PrintEffect_Num();
        }

        if (ArrayPoint_Hint > 0) {
            PrintEffect_Hint();
        }
    }

    void SetTempColor() {
        TempColor[0].r = 255f / 255f;
        TempColor[0].g = 170f / 255f;
        TempColor[0].b = 210f / 255f;
        TempColor[0].a = 170f / 255f;

        TempColor[1].r = 255f / 255f;
        TempColor[1].g = 230f / 255f;
        TempColor[1].b = 0f / 255f;
        TempColor[1].a = 170f / 255f;

        TempColor[2].r = 150f / 255f;
        TempColor[2].g = 255f / 255f;
        TempColor[2].b = 145f / 255f;
        TempColor[2].a = 170f / 255f;

        TempColor[3].r = 140f / 255f;
        TempColor[3].g = 160f / 255f;
        TempColor[3].b = 255f / 255f;
        TempColor[3].a = 170f / 255f;

        TempColor[4].r = 255f / 255f;
        TempColor[4].g = 255f / 255f;
        TempColor[4].b = 255f / 255f;
        TempColor[4].a = 255f / 255f;
    }

    void Set_CellState_Initialization() {
        ArrayPoint_Col = 0;
        ArrayPoint_Num = 0;
        ArrayPoint_Hint = 0;

        for (int i = 0; i < CellState.Length; i++) {
            CellState[i].NumRenderer = _Storage.Cell_Num[i].GetComponent<SpriteRenderer>();
            CellState[i].ColorRenderer = _Storage.Cell_Color[i].GetComponent<SpriteRenderer>();

            CellState[i].ColorEffectType = 0;
            CellState[i].NumEffectType = 0;
            CellState[i].HintEffectType = 0;
        }
    }

    void SetTempValue() {
        // Base scales come from cell 0, so all cells are assumed to share one scale. Storage.Awake
        // has already set the number scale to 4 before any Start runs.
        TempScale_Col = _Storage.Cell_Color[0].transform.localScale;
        TempScale_Num = _Storage.Cell_Num[0].transform.localScale;

        // These are units per second, multiplied by deltaTime. At 60 fps, colorSpeed 5 changes
        // scale by about 0.083 per frame.
        colorSpeed = 5f;
        numSpeed = 15f;
        hintSpeed = 3f;
    }

    public void Print_CellState() { //모든 셀의 숫자와 색을 CellManager에 저장된 정보대로 출력해주는 함수
        for (int i = 0; i < CellState.Length; i++) {
            // Numbers 26 and up ignore the colour index. Num must stay within 0 to 30, because
            // Storage.CellNum has 31 sprites.
            if (_CellManager.CellState[i].Num >= 26) { //7음절 이상이면 흰색으로 
                CellState[i].ColorRenderer.color = TempColor[4];
            } else {
                CellState[i].ColorRenderer.color = TempColor[_CellManager.CellState[i].Color];
            }

            CellState[i].NumRenderer.sprite = _Storage.CellNum[_CellManager.CellState[i].Num];
        }
    }

    /// <summary>
    /// Type 0 makes the colour opaque, type 1 puts alpha back to 170/255, and type 2 repaints from
    /// CellManager. Any other type does nothing.
    /// </summary>
    public void Print_CellState(int type, int CellNum) {
        //효과가 있는 셀을 제외한 셀들을 출력해주는 함수
        //type은 0(마지막으로 터치한 셀). 1(터치한 셀)로, 위의 함수와는 색이 다름
        //type이 2인 함수는 효과가 있는 셀을 CellManager과 Storage를 참고하여 출력해줌

        if (type == 0) {
            Color TempColor = CellState[CellNum].ColorRenderer.color;
            TempColor.a = 255f / 255f; //투명도 수정
            CellState[CellNum].ColorRenderer.color = TempColor;
        } else if (type == 1) {
            Color TempColor = CellState[CellNum].ColorRenderer.color;
            TempColor.a = 170f / 255f; //투명도 수정
            CellState[CellNum].ColorRenderer.color = TempColor;
        } else if (type == 2) {
            int TempNumber = _CellManager.CellState[CellNum].Num;

            if (TempNumber >= 26) { //7음절 이상이면 흰색으로 
                CellState[CellNum].ColorRenderer.color = TempColor[4];
            } else {
                CellState[CellNum].ColorRenderer.color = TempColor[_CellManager.CellState[CellNum].Color];
            }

            CellState[CellNum].NumRenderer.sprite = _Storage.CellNum[TempNumber];
        }
    }

    /// <summary>
    /// Shrinks the colour tile to zero, swaps its content while it is invisible, then grows it back
    /// to the base scale.
    /// </summary>
    void PrintEffect_Col() { //숫자가 색으로 바뀔 경우의 효과 + 합쳐진 셀의 색이 바뀌는 효과
        int j = 0;

        for (int i = 0; i < ArrayPoint_Col; i++) {
            j = CellArray_Col[i]; //효과를 주어야 할 셀
            
            if (CellState[j].ColorEffectType == 0) { //색 효과의 타입이 줄어들기
                CellState[j].ColorEffectType = 1;

                Vector2 TempV = CellState[j].ColorRenderer.transform.localScale;
                TempV.x -= Time.deltaTime * colorSpeed;
                TempV.y -= Time.deltaTime * colorSpeed;
                CellState[j].ColorRenderer.transform.localScale = TempV;
            } else if (CellState[j].ColorEffectType == 1) { //0이 될 때까지 점차 줄어들며, 0이 되었을 때 효과의 타입이 늘어나게 
                if (CellState[j].ColorRenderer.transform.localScale.x > 0) {
                    Vector2 TempV = CellState[j].ColorRenderer.transform.localScale;
                    TempV.x -= Time.deltaTime * colorSpeed;
                    TempV.y -= Time.deltaTime * colorSpeed;
                    CellState[j].ColorRenderer.transform.localScale = TempV;
                } else {
                    // The last step can overshoot below zero, so the scale is clamped to exactly
                    // zero before the cell gets number 1 and a random colour from 0 to 3.
                    Vector2 TempV;
                    TempV.x = 0;
                    TempV.y = 0;
                    CellState[j].ColorRenderer.transform.localScale = TempV;

                    CellState[j].ColorEffectType = 2;

                    _CellManager.CellState[j].Num = 1; //합쳐진 셀은 색이 바뀌기 때문에 1
                    _CellManager.CellState[j].Color = Random.Range(0, 4);

                    Print_CellState(2, j);
                }
            } else if (CellState[j].ColorEffectType == 2) { //처음 크기(?)가 될 때까지 점차 늘어나게.
                if (CellState[j].ColorRenderer.transform.localScale.x < TempScale_Col.x) {
                    Vector2 TempV = CellState[j].ColorRenderer.transform.localScale;
                    TempV.x += Time.deltaTime * colorSpeed;
                    TempV.y += Time.deltaTime * colorSpeed;
                    CellState[j].ColorRenderer.transform.localScale = TempV;
                } else {
                    // Snaps to the base scale so that deltaTime overshoot does not build up across
                    // effects.
                    CellState[j].ColorRenderer.transform.localScale = TempScale_Col;
                    CellState[j].ColorEffectType = 0;

                    // Later entries shift down while i keeps increasing, so the entry moved into
                    // slot i is skipped this frame and handled on the next.
                    PopArrayPoint_Col(i); //효과가 끝난 셀을 칠하는 대열에서 배열의 끝을 무너뜨려서 뺌 (함수 참고)
                }
            }
        }

    }

    /// <summary>
    /// Repaints, grows to 1.5 times the base scale, then shrinks back. With base 4 the peak is 6,
    /// and at 60 fps each step is 0.25, so it takes about 8 frames up.
    /// </summary>
    void PrintEffect_Num() { //숫자가 커졌다 작아지는 효과
        int j = 0;

        for (int i = 0; i < ArrayPoint_Num; i++) {
            j = CellArray_Num[i];

            if (CellState[j].NumEffectType == 0) { //숫자 효과의 타입이 커지기
                Print_CellState(2, j); //마지막에 터치된 셀이 아닌 셀을 출력

                CellState[j].NumEffectType = 1;

                Vector2 TempV = CellState[j].NumRenderer.transform.localScale;
                TempV.x += Time.deltaTime * numSpeed;
                TempV.y += Time.deltaTime * numSpeed;
                CellState[j].NumRenderer.transform.localScale = TempV;
            } else if (CellState[j].NumEffectType == 1) { //숫자가 1.5배가 될 때까지 커지기. 1.5배가 되면 숫자 효과의 타입이 줄어들기
                // Only x is compared. y gets the same steps, so this assumes a uniform scale.
                if (CellState[j].NumRenderer.transform.localScale.x < TempScale_Num.x * 1.5f) {
                    Vector2 TempV = CellState[j].NumRenderer.transform.localScale;
                    TempV.x += Time.deltaTime * numSpeed;
                    TempV.y += Time.deltaTime * numSpeed;
                    CellState[j].NumRenderer.transform.localScale = TempV;
                } else {
                    Vector2 TempV;
                    TempV.x = TempScale_Num.x * 1.5f;
                    TempV.y = TempScale_Num.y * 1.5f;
                    CellState[j].NumRenderer.transform.localScale = TempV;
                    CellState[j].NumEffectType = 2;
                }
            } else if (CellState[j].NumEffectType == 2) { //숫자가 처음 크기(?)가 될 때까지 작아지기
                if (CellState[j].NumRenderer.transform.localScale.x > TempScale_Num.x) {
                    Vector2 TempV = CellState[j].NumRenderer.transform.localScale;
                    TempV.x -= Time.deltaTime * numSpeed;
                    TempV.y -= Time.deltaTime * numSpeed;
                    CellState[j].NumRenderer.transform.localScale = TempV;
                } else {
                    CellState[j].NumRenderer.transform.localScale = TempScale_Num;
                    CellState[j].NumEffectType = 0;

                    PopArrayPoint_Num(i); //효과가 끝난 셀을 칠하는 대열에서 배열의 끝을 무너뜨려서 뺌 (함수 참고)
                }
            }
        }

    }


    /// <summary>
    /// Every hint cell takes the alpha and phase of the first hint cell, so they all blink
    /// together.
    /// </summary>
    void PrintEffect_Hint() { //숫자가 깜빡이는 효과 (마지막 숫자만)
        int i;
        int j = CellArray_Hint[0];

        Color TempColor = CellState[j].NumRenderer.color;

        // State 0 lasts one frame. After that the cells alternate between 1 and 2 until CancelHint
        // resets them.
        if (CellState[j].HintEffectType == 0) { //마지막 숫자가 계속 출력될 때
            TempColor.a -= Time.deltaTime * hintSpeed;
            for (int k = 0; k < ArrayPoint_Hint; k++) {
                i = CellArray_Hint[k];

                CellState[i].NumRenderer.color = TempColor;

                CellState[i].HintEffectType = 1;
            }
        } else if (CellState[j].HintEffectType == 1) { //마지막 숫자가 사라질 때
            TempColor.a -= Time.deltaTime * hintSpeed;
            for (int k = 0; k < ArrayPoint_Hint; k++) {
                i = CellArray_Hint[k];

                if (TempColor.a < 0f) {
                    TempColor.a = 0;
                    CellState[i].HintEffectType = 2;
                }
                CellState[i].NumRenderer.color = TempColor;
            }
        } else if (CellState[j].HintEffectType == 2) { //마지막 숫자가 나타날 떄
            TempColor.a += Time.deltaTime * hintSpeed;
            for (int k = 0; k < ArrayPoint_Hint; k++) {
                i = CellArray_Hint[k];

                if (TempColor.a > 255f / 255f) {
                    TempColor.a = 255f / 255f;
                    CellState[i].HintEffectType = 1;
                }
                CellState[i].NumRenderer.color = TempColor;
            }
        }

    }

    /// <summary>
    /// Removes one entry and keeps the order of the rest.
    /// </summary>
    void PopArrayPoint_Col(int array_i) { //배열의 중간에 있는 요소를 끝내기 위한 함수
        for (int i = array_i; i < ArrayPoint_Col - 1; i++) {
            CellArray_Col[i] = CellArray_Col[i + 1];
        }

        ArrayPoint_Col--;
    }

    void PopArrayPoint_Num(int array_i) { //배열의 중간에 있는 요소를 끝내기 위한 함수
        for (int i = array_i; i < ArrayPoint_Num - 1; i++) {
            CellArray_Num[i] = CellArray_Num[i + 1];
        }

        ArrayPoint_Num--;
    }

    /// <summary>
    /// There is no bounds check, so pushing past 25 pending cells throws. A cell pushed twice is
    /// stepped twice per frame.
    /// </summary>
    public void PushArrayPoint_Col(int cellNum) { //CellManager에서 출력해야할 셀을 푸쉬하는 함수
        CellArray_Col[ArrayPoint_Col] = cellNum;
        ArrayPoint_Col++;
    }

    public void PushArrayPoint_Num(int cellNum) {
        CellArray_Num[ArrayPoint_Num] = cellNum;
        ArrayPoint_Num++;
    }

    /// <summary>
    /// Count (0 to 3) decides how many of the three cells are used. Unused arguments are stored but
    /// ignored.
    /// </summary>
    public void PushArrayPoint_Hint(int Count, int cellNum1, int cellNum2, int cellNum3) {
        ArrayPoint_Hint = Count;
        CellArray_Hint[0] = cellNum1;
        CellArray_Hint[1] = cellNum2;
        CellArray_Hint[2] = cellNum3;
    }

    /// <summary>
    /// Puts alpha back to full and state back to 0, so the next hint starts from its first phase.
    /// </summary>
    public void CancelHint() {
        for (int i = 0; i < ArrayPoint_Hint; i++) {
            var TempColor = CellState[CellArray_Hint[i]].NumRenderer.color;
            TempColor.a = 255f / 255f;
            CellState[CellArray_Hint[i]].NumRenderer.color = TempColor;
            CellState[CellArray_Hint[i]].HintEffectType = 0;
        }

        ArrayPoint_Hint = 0;
    }
}
