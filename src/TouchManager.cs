using UnityEngine;

public class TouchManager : MonoBehaviour {

    public CellManager _CellManager;
    public PrintCell _PrintCell;
    public SceneManager _SceneManager;
    public PlayerData _PlayerData;
    public HowToPlayManager _HowToPlayManager;

    private Vector2 touchPos; //터치된 곳의 위치 좌표 저장 변수
    public bool b_Touched; //터치 상태를 저장하는 변수
    private bool b_HintChecking;
    public bool b_ReadyForTouch;

    private int tempCellNum; //터치 처리하는 셀의 번호
    private float NonMoveTime; //공백 시간 (만약 공백 시간이 10초 이상이면 힌트 출력)

    public bool HowToPlay_ing; //도움말을 보여주기 위한 변수
    private bool GetKeyEscape; //예외처리

    public bool canReplay; //리플레이 버튼 문제 해결
	public double canReplaytime;

    void Awake() {
        HowToPlay_ing = false;
        b_Touched = false;
        GetKeyEscape = false;

        canReplay = true;
    }

    // Use this for initialization
    void Start () {
        b_ReadyForTouch = true;
        // 100 is the "no cell" value. Real cell indices are 0 to 24.
        tempCellNum = 100;
        NonMoveTime = 0f;
        b_HintChecking = false;
    }

    // Update is called once per frame
    void Update() {

        if (!HowToPlay_ing) { //도움말을 보여줄 때는 터치가 작동하지 않음
            if (_SceneManager.SceneNum == 0) { //시작 씬에 있을 때 => 일종의 버튼 역할?

                // && binds tighter than ||, so this reads (editor and mouse) or any touch.
                if (Application.isEditor && Input.GetMouseButton(0) || Input.touchCount > 0) {
                    if (b_Touched == false) {
                        b_Touched = true;
                    }

                    if (Application.isEditor && Input.GetMouseButton(0)) {
                        touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    } else if (Input.touchCount > 0) {
                        touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                    }

                    // The help button's rectangle is in world coordinates around the title camera
                    // at x -10.
                    if (touchPos.x <= -7.2f && touchPos.x >= -8.4 && touchPos.y <= 5f && touchPos.y >= 3.8f) { //도움말 보는 버튼
                        Set_HowToPlay();
                    } else { //게임하기 버튼
                        _CellManager.Set_CellState_Initialization();
                        _SceneManager.SetScene(1);
                    }

                } else if (!GetKeyEscape && Input.GetKey("escape")) {
                    // Escape carried over from leaving the game screen sets GetKeyEscape. That
                    // stops the same press from also quitting.
                    Application.Quit();
                } else if (GetKeyEscape && Input.GetKey("escape")) {

                } else {
                    // Cleared once nothing is held, so the next escape press on the title quits.
                    GetKeyEscape = false;
                }
            } else if (_SceneManager.SceneNum == 1) { //게임 씬에 있을 때
                NonMoveTime += Time.deltaTime * 1; //공백 시간 측정

                // b_HintChecking allows one hint per idle spell, until the next touch resets it.
                if (NonMoveTime >= 10 && !b_HintChecking) { //10초 이상일 때 힌트 출력(처음 한번만)
                    b_HintChecking = true;
                    _CellManager.Check_Hint();
                }

                if (Application.isEditor && Input.GetMouseButton(0) || Input.touchCount > 0) { //터치되었을 경우
                    if (b_ReadyForTouch) {

                        if (Application.isEditor && Input.GetMouseButton(0)) { //에디터는 GetMouseButton 사용. 핸드폰은 Touch
                            touchPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                        } else if (Input.touchCount > 0) {
                            touchPos = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                        }

                        Get_tempCellNum(); //어느 셀이 터치되었는지 알아보는 함수

                        // Get_tempCellNum can return 100 to 104 when y is off the board, so any
                        // value of 100 or more means no cell.
                        if (tempCellNum < 100) { //터치된 셀이 있다면 변수가 100 미만일 것임
                            _CellManager.Check_GetTouchedCellNum(tempCellNum); //셀을 계속 터치(드래그)하면서 글자를 만들기 위한 함수
                        } else if (touchPos.x <= 2.8f && touchPos.x >= 1.6 && touchPos.y <= 5f && touchPos.y >= 3.8f) { //도움말 보는 버튼
                            Set_HowToPlay();
                        } else if (touchPos.x >= -2.8f && touchPos.x <= -1.6 && touchPos.y <= 5f && touchPos.y >= 3.8f && !b_Touched && canReplay) { //리플레이 버튼
                            _PlayerData.tempValue[1] = 0;
                            _CellManager.Set_CellState_Initialization();
                        }

                        // First frame of a press: resets the path index, the idle timer and the
                        // hint.
                        if (b_Touched == false) { //이전에 터치되지 않았을 경우

                            b_Touched = true;

                            _CellManager.ArrayPoint = 0; //해당 배열의 인덱스를 초기화 (CellManager => ArrayowordNum[ArrayPoint])
                            // 해당 배열은 이번에 터치한 셀 번호들을 저장하는 배열

                            NonMoveTime = 0;
                            _PrintCell.CancelHint();
                            b_HintChecking = false;
                        }
                        
                    }
                } else { //안터치되었을 경우

                    if (b_Touched == true) {
                        NonMoveTime = 0;
                        _PrintCell.CancelHint();
                        b_HintChecking = false;

                        // The score is counted once per press, on release.
                        _CellManager.Check_SetScore(); //점수 등록

                        tempCellNum = 100; //다음에 터치되지 않을 때, 이전에 받았던 tempCellNum보다는 반드시 커야함
                    }
                    b_Touched = false;
                }

                // The board is saved before switching scenes, so it can be restored later.
                if (Input.GetKey("escape")) {
                    GetKeyEscape = true;
                    _PlayerData.SaveData_NumberAndColor();
                    _SceneManager.SetScene(0);
                }
            }
        }
    }

        /// <summary>
        /// The grid is 5×5 with unit-sized cells centred on the origin. Rows count down from the
        /// top and columns from the left. For example, (1.7, -0.7) gives row 15 plus column 4,
        /// which is 19.
        /// </summary>
        void Get_tempCellNum() { //몇번째 행과 열의 셀을 터치했는지 판단하는 함수

            if (touchPos.y >= 2.5f || touchPos.y <= -2.5f) {
                tempCellNum = 100;
            } else if (touchPos.y >= 1.5f) { //행 = 0
                tempCellNum = 0;
            } else if (touchPos.y >= 0.5f) {
                tempCellNum = 5;
            } else if (touchPos.y >= -0.5f) {
                tempCellNum = 10;
            } else if (touchPos.y >= -1.5f) {
                tempCellNum = 15;
            } else {
                tempCellNum = 20;
            }

            if (touchPos.x >= 2.5f || touchPos.x <= -2.5f) {
                tempCellNum = 100;
            } else if (touchPos.x >= 1.5f) { //열 = 4
                tempCellNum += 4;
            } else if (touchPos.x >= 0.5f) {
                tempCellNum += 3;
            } else if (touchPos.x >= -0.5f) {
                tempCellNum += 2;
            } else if (touchPos.x >= -1.5f) {
                tempCellNum++;
            }
        }

    /// <summary>
    /// Sets HowToPlay_ing, which blocks all input handling in Update. It also hides and resets the
    /// blinking prompt.
    /// </summary>
    public void Set_HowToPlay() { //도움말 보여주는 함수
        HowToPlay_ing = true;

        _SceneManager.TouchToPlayObject.SetActive(false);
        _SceneManager.i_TouchToPlay = 0;

        _HowToPlayManager.Set_HowToPlay();
    }


}
