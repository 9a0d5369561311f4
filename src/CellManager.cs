using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Owns the 5x5 board: index = row * 5 + column (0..24), plus the current touch chain, score, item
/// effects, game-over detection and hints.
/// </summary>
public class CellManager : MonoBehaviour               // 셀의 상태를 관리하는 클래스
{
    public PrintText _PrintText;
    public PrintCell _PrintCell;
    public TouchManager _TouchManager;             // 터치한 셀의 배열의 위치를 확인하기 위해 필요
    public PlayerData _PlayerData;                 // 최고 점수를 세이브하기 위해 필요
    public Ads _Ads;                               // 광고
    public Storage _Storage;                       // 시간 스프라이트
    public SceneManager _SceneManager;             // 씬 넘버 확인

    public GameObject replayTime;                  // 리트라이 타임 
    private SpriteRenderer replayTimeRenderer;    // 리트라이 타임 렌더러

    public GameObject gameover;                    // 게임 오버창

    /// <summary>
    /// Num 1..25 is a plain number. 26..30 mark items: 26 clears equal numbers, 27 a row, 28 a
    /// column, 29 the surrounding cells, 30 numbers less than or equal.
    /// </summary>
    public struct s_CellState                      // 셀의 상태 구조체
    {                                              // int Num       : 셀 숫자
        public int Num;                            // int Color     : 셀 색
        public int Color;
    }

    /// <summary>
    /// Holds up to 6 board indices in touch order. Check_GetTouchedCellNum cancels the chain once
    /// ArrayPoint reaches 6, so writes never pass index 5.
    /// </summary>
    private int[] CellArray = new int[6];          // 터치한 셀(6개)의 배열의 위치를 모아두는 공간
    public int ArrayPoint;                         // 몇 개를 터치했는지 체크하기 위한 변수
    private int TouchedType;                       // 터치 타입들 변수
    /// <summary>
    /// Signed step from the previous cell to the new one (previous - current): ±1 means a
    /// horizontal move and ±5 a vertical one. Later links must repeat the same value, so a chain
    /// runs in one straight direction.
    /// </summary>
    private int TempPosDis;                        // 중복으로 사용되어 처리한다.
                                                   // 터치하는 셀의 배열 번호를 확인하고 앞 셀의 배열 번호와 비교해
                                                   // 연속된것인지 확인할 떄 사용됨
                                                   // 배열 전체가 1셀당 스크린크기 만큼이여서 
                                                   // 움직일 때 - 1
                                                   // 움직일 때 - 5

    public int Score;
    /// <summary>
    /// Indexed by board position. Every neighbour test below relies on row = index / 5 and column =
    /// index % 5.
    /// </summary>
    public s_CellState[] CellState = new s_CellState[25]; // 셀의 상태가 저장된 배열


    void Start()                                   // 초기값 설정
    {
        ArrayPoint = 0;
        TouchedType = 0;

        replayTimeRenderer = replayTime.GetComponent<SpriteRenderer>();
    }
    /// <summary>
    /// While the retry countdown runs in scene 1, the sprite shows the remaining whole seconds plus
    /// one. For example, 4.3 s left gives CellNum[5]. The countdown stops at or below zero, so the
    /// index never drops below 1.
    /// </summary>
    void Update()
    {
        if (_SceneManager.SceneNum == 1 && !_TouchManager.canReplay) // 씬이 1이고 리플레이 가능이 아니면 시간 흐름
        {
            _TouchManager.canReplaytime -= Time.deltaTime * 1.0f;
            replayTimeRenderer.sprite = _Storage.CellNum[(int)_TouchManager.canReplaytime + 1];
            if (_TouchManager.canReplaytime <= 0)
            {
                _TouchManager.canReplay = true;         // 리플레이 가능
                replayTime.SetActive(false);           // 리플레이 타임 비활성화
            }
        }
    }

    /*
        터치 들어왔을 때 실행하는 함수
        0 : 아무것도 터치되지 않은 상태 -> 셀 셋
        1 : 터치된 셀 2~3개 다음에 연결된 셀이 같은 수이면서 색 다른 것일 경우 -> 셀 일정 위치 합침 + 연결된 셀 숫자 +1
        2 : 터치된 셀 3 ~ 4개 다음에 연결된 셀이 이전의 터치된 셀에 연결된 셀이 합쳐진 숫자면서 색이 다른 것일 경우
            -> 셀 일정 위치 합침 + 연결된 셀 숫자 + 아이템 부여
        3 : 터치된 셀이 연결된 셀 아이템인데 다음에 터치된 셀 숫자가 25이하일 경우 -> 셀 합침, + 터치된 셀의 숫자만큼 모든 셀 지움
        4 : 터치된 셀이 연결된 셀 아이템인데 다음에 터치된 셀 숫자가 25이하일 경우 -> 셀 합침, + 터치된 셀의 숫자보다 같거나 적은 숫자의
            모든 셀 지움
    */
    public void Check_SetScore()                 // 점수를 확인하고 셀 배열에 아무것도 선택되지 않은 상태로 만든다.
    {
        // A same-number chain scores from 2 cells and a rising chain from 3. Shorter chains, and
        // items (type 3) with no valid second cell, fall through and only reset.
        if ((TouchedType == 1 && ArrayPoint >= 2) || (TouchedType == 2 && ArrayPoint >= 3))    // 1 or 2 인 경우
        {
            int tempValue = 0;                  // 점수 계산을 위한 임시값

            for (int i = 0; i < this.ArrayPoint; i++)                     // 터치한 셀들의 숫자를 더한다.
            {
                tempValue += this.CellState[CellArray[i]].Num;

                // Every touched cell except the last is passed to PushArrayPoint_Col. The last
                // cell stays and takes the new number or item.
                if (i != this.ArrayPoint - 1)
                {
                    _PrintCell.PushArrayPoint_Col(CellArray[i]);        // 터치한  셀이 마지막 셀이 아니라면
                }
            }

            if (TouchedType == 1)                   // 점수 배가
            {
                // Score = (sum of chain numbers) * (last number) * (chain length). Three 4s give
                // 12 * 4 * 3 = 144.
                tempValue = tempValue * this.CellState[CellArray[this.ArrayPoint - 1]].Num * this.ArrayPoint;

                // Type 1 chains stop at 4 cells, because a 5th link is rejected in
                // Check_GetTouchedCellArray. Two or three cells raise the last number by 1, and
                // four cells turn it into item 26.
                if (this.ArrayPoint == 2)
                {
                    this.CellState[CellArray[this.ArrayPoint - 1]].Num += 1;    // 마지막 터치된 셀의 숫자 + 1
                    _PrintCell.PushArrayPoint_Num(CellArray[this.ArrayPoint - 1]);
                }
                else if (this.ArrayPoint == 3)
                {
                    this.CellState[CellArray[this.ArrayPoint - 1]].Num += 1;    // 마지막 터치된 셀의 숫자 + 1
                    _PrintCell.PushArrayPoint_Num(CellArray[this.ArrayPoint - 1]);
                }
                else if (this.ArrayPoint == 4)
                {
                    this.CellState[CellArray[this.ArrayPoint - 1]].Num = 26; // 같은 숫자 지우기 아이템 부여
                    _PrintCell.PushArrayPoint_Num(CellArray[this.ArrayPoint - 1]);
                }
            }
            else if (TouchedType == 2)              // 플러시 특별대우
            {
                // Same base formula. A rising 3-4-5 gives 12 * 5 * 3 = 180.
                tempValue = tempValue * this.CellState[CellArray[this.ArrayPoint - 1]].Num * this.ArrayPoint;

                if (this.ArrayPoint == 3)
                {
                    // The line item follows the chain direction: a horizontal run (±1) yields 27
                    // and a vertical run (±5) yields 28.
                    if (Mathf.Abs(TempPosDis) == 1)
                    {
                        this.CellState[CellArray[this.ArrayPoint - 1]].Num = 27;    // 가로 라인 지우기 아이템 부여
                        _PrintCell.PushArrayPoint_Num(CellArray[this.ArrayPoint - 1]);
                    }
                    else if (Mathf.Abs(TempPosDis) == 5)
                    {
                        this.CellState[CellArray[this.ArrayPoint - 1]].Num = 28;    // 세로 라인 지우기 아이템 부여
                        _PrintCell.PushArrayPoint_Num(CellArray[this.ArrayPoint - 1]);
                    }
                }
                else if (this.ArrayPoint == 4)
                {
                    // Four rising cells 2-3-4-5 give 14 * 5 * 4 = 280, doubled to 560, and the
                    // last cell becomes item 29.
                    tempValue *= 2;                                                 // 점수 X2

                    this.CellState[CellArray[this.ArrayPoint - 1]].Num = 29;        // 주변 지우기 아이템 부여
                    _PrintCell.PushArrayPoint_Num(CellArray[this.ArrayPoint - 1]);
                }
                else if (this.ArrayPoint == 5)
                {
                    // Five rising cells 1..5 give 15 * 5 * 5 = 375, multiplied by 5 to 1875, and
                    // the last cell becomes item 30.
                    tempValue *= 5;                                                 // 점수 X5

                    this.CellState[CellArray[this.ArrayPoint - 1]].Num = 30;        // 같거나 적은 숫자 지우기 아이템 부여
                    _PrintCell.PushArrayPoint_Num(CellArray[this.ArrayPoint - 1]);
                }
            }

            this.Score += tempValue;                                      // 점수 더하기, 텍스트 출력
            SetScoreText();
        }
        else if (this.TouchedType == 0 && this.ArrayPoint == 1) // 0 인 경우, 셀 하나를 터치했을 때
        {
            if (this.CellState[CellArray[0]].Num == 29)
            {
                Set_UseItem(0, CellArray[0]);
            }
            else if (this.CellState[CellArray[0]].Num == 27)
            {
                Set_UseItem(1, CellArray[0]);
            }
            else if (this.CellState[CellArray[0]].Num == 28)
            {
                Set_UseItem(2, CellArray[0]);
            }
        }
        else if (this.TouchedType == 3)                     // 3 or 4 인 경우
        {
            // Items 26 and 30 take their target number from the second cell. A second cell that is
            // itself an item (above 25) does nothing.
            if (this.CellState[CellArray[1]].Num <= 25)     // 2번째 셀의 숫자가 25보다 작거나 같은 경우
            {
                if (this.CellState[CellArray[0]].Num == 26)
                {
                    // The option is the board index of the last touched cell. Set_UseItem reads
                    // the target number from there.
                    Set_UseItem(3, CellArray[this.ArrayPoint - 1]); // 숫자가 26인 경우
                }
                else if (this.CellState[CellArray[0]].Num == 30)
                {
                    Set_UseItem(4, CellArray[this.ArrayPoint - 1]); // 숫자가 30인 경우
                }
            }
        }

        // The game-over check runs before the chain is reset, because it reads CellArray and
        // ArrayPoint for the touched cells.
        Check_GameOver_Step1();
        Cancel_TouchedCellArray();                                // 배열 위치 초기화, 셀 상태 초기화.
        // Re-arms touch input after a completed release. Mid-drag cancels set this to false
        // instead.
        _TouchManager.b_ReadyForTouch = true;
    }
    /// <summary>
    /// type selects the effect (0 surrounding, 1 row, 2 column, 3 equal numbers, 4 less-or-equal
    /// numbers). option is a board index: the item's own cell for types 0 to 2, the target cell for
    /// types 3 and 4. The base bonus is 10 points.
    /// </summary>
    public void Set_UseItem(int type, int option) // 아이템 사용 함수
    {
        int tempValue = 10;                         // 임시값

        if (type < 3)                               // 터진 아이템은 다시 터지지 않는다
        {
            this.CellState[option].Num = 0;
        }

        if (type == 0)                              // 터치된 위치를 기준으로 삼각형 표시
        {
            // Up to 8 neighbours: slots 0-2 are the row above, 3-4 the same row, and 5-7 the row
            // below. The value 100 lies outside 0..24 and marks an empty slot.
            int[] tempPosX = new int[8];            // 탐색 위치를 표시
            for (int i = 0; i < tempPosX.Length; i++)
            {
                tempPosX[i] = 100;                  // 초기값은 100
            }

            int LeftWall, RightWall;
            int MyPos = option - 5;

            // LeftWall is the first index of MyPos's row and RightWall the last. Side neighbours
            // are kept only inside that span, so a cell at column 0 never picks up column 4 of the
            // previous row.
            LeftWall = MyPos / 5 * 5;
            RightWall = LeftWall + 4;
            // For the top row, MyPos is negative, so the whole row above is skipped.
            if (MyPos >= 0)
            {
                if (MyPos - 1 >= LeftWall)
                {
                    tempPosX[0] = MyPos - 1;
                }
                tempPosX[1] = MyPos;
                if (MyPos + 1 <= RightWall)
                {
                    tempPosX[2] = MyPos + 1;
                }
            }

            MyPos = option;

            LeftWall = MyPos / 5 * 5;
            RightWall = LeftWall + 4;
            if (MyPos - 1 >= LeftWall)
            {
                tempPosX[3] = MyPos - 1;
            }
            if (MyPos + 1 <= RightWall)
            {
                tempPosX[4] = MyPos + 1;
            }

            MyPos = option + 5;

            LeftWall = MyPos / 5 * 5;
            RightWall = LeftWall + 4;
            // For the bottom row, MyPos is above 24, so the whole row below is skipped.
            if (MyPos <= 24)
            {
                if (MyPos - 1 >= LeftWall)
                {
                    tempPosX[5] = MyPos - 1;
                }
                tempPosX[6] = MyPos;
                if (MyPos + 1 <= RightWall)
                {
                    tempPosX[7] = MyPos + 1;
                }
            }



            for (int i = 0; i < tempPosX.Length; i++)
            {
                if (tempPosX[i] != 100)
                {
                    // A plain number adds its value. An item adds a flat 10 and triggers its own
                    // tap effect in a nested call, so items in the blast area chain.
                    if (this.CellState[tempPosX[i]].Num < 26)
                    {
                        tempValue += this.CellState[tempPosX[i]].Num;         // 점수 더하기
                    }
                    else
                    {
                        tempValue += 10;
                        if (this.CellState[tempPosX[i]].Num == 29)
                        {
                            Set_UseItem(0, tempPosX[i]);
                        }
                        else if (this.CellState[tempPosX[i]].Num == 27)
                        {
                            Set_UseItem(1, tempPosX[i]);
                        }
                        else if (this.CellState[tempPosX[i]].Num == 28)
                        {
                            Set_UseItem(2, tempPosX[i]);
                        }
                    }


                    _PrintCell.PushArrayPoint_Col(tempPosX[i]);
                }
            }


            // The tapped item cell itself is also passed to PushArrayPoint_Col after its
            // neighbours.
            _PrintCell.PushArrayPoint_Col(option);
            Score += tempValue;                                               // 점수에 더하기

            SetScoreText();
        }
        else if (type == 1)                                         // 터치된 위치 한 줄 지우기
        {
            // This is the index of column 0 in the tapped row. For example, a tap on 13 covers
            // cells 10..14.
            int tempLPos = option / 5 * 5;                      // 기준점에 따른 왼쪽 벽의 위치

            for (int i = 0; i < 5; i++)
            {
                // The tapped item is skipped for scoring and nested triggers, but it is still
                // pushed on the next line.
                if (tempLPos + i != option)                     // 본인이 아닐 때 실행
                {
                    if (this.CellState[tempLPos + i].Num < 26)
                    {
                        tempValue += this.CellState[tempLPos + i].Num;         // 점수 더하기
                    }
                    else
                    {
                        tempValue += 10;
                        if (this.CellState[tempLPos + i].Num == 29)
                        {
                            Set_UseItem(0, tempLPos + i);
                        }
                        else if (this.CellState[tempLPos + i].Num == 27)
                        {
                            Set_UseItem(1, tempLPos + i);
                        }
                        else if (this.CellState[tempLPos + i].Num == 28)
                        {
                            Set_UseItem(2, tempLPos + i);
                        }
                    }
                }
                _PrintCell.PushArrayPoint_Col(tempLPos + i);      // 지움
            }

            Score += tempValue;                                 // 점수에 더하기

            SetScoreText();
        }
        else if (type == 2)                                     // 터치된 위치 한 열 지우기
        {
            // This is the column of the tapped cell, so i * 5 steps down it. For example, a tap on
            // 13 covers cells 3, 8, 13, 18 and 23.
            int tempUPos = option % 5;                          // 기준점에 따른 위쪽 벽의 위치

            for (int i = 0; i < 5; i++)
            {
                if (tempUPos + i * 5 != option)                // 본인이 아닐 때 실행
                {
                    if (this.CellState[tempUPos + i * 5].Num < 26)
                    {
                        tempValue += this.CellState[tempUPos + i * 5].Num;         // 점수 더하기
                    }
                    else
                    {
                        tempValue += 10;
                        if (this.CellState[tempUPos + i * 5].Num == 29)
                        {
                            Set_UseItem(0, tempUPos + i * 5);
                        }
                        else if (this.CellState[tempUPos + i * 5].Num == 27)
                        {
                            Set_UseItem(1, tempUPos + i * 5);
                        }
                        else if (this.CellState[tempUPos + i * 5].Num == 28)
                        {
                            Set_UseItem(2, tempUPos + i * 5);
                        }
                    }
                }

                _PrintCell.PushArrayPoint_Col(tempUPos + i * 5);        // 지움
            }

            Score += tempValue;                                 // 점수에 더하기

            SetScoreText();
        }
        else if (type == 3)                                         // option 숫자의 셀들을 전부 지운다.
        {
            // The target number comes from the chosen cell. Every cell holding that exact number,
            // the chosen one included, adds its value and is pushed.
            int tempNum = this.CellState[option].Num;

            for (int i = 0; i < CellState.Length; i++)
            {
                if (this.CellState[i].Num == tempNum)
                {
                    tempValue += this.CellState[i].Num;
                    _PrintCell.PushArrayPoint_Col(i);
                }
            }
            // The item cell (the first in the chain) is pushed separately. It holds 26, so the
            // match loop never catches it.
            _PrintCell.PushArrayPoint_Col(CellArray[0]);
            Score += tempValue;                                 // 점수에 더하기

            SetScoreText();
        }
        else if (type == 4)                                     // option 숫자보다 같거나 적은 셀들을 전부 지운다.
        {
            // Everything less than or equal to the target is cleared. The item cell holds 30,
            // which is above any plain target, so it is pushed separately below.
            int tempNum = this.CellState[option].Num;

            for (int i = 0; i < CellState.Length; i++)
            {
                if (this.CellState[i].Num <= tempNum)
                {
                    tempValue += this.CellState[i].Num;
                    _PrintCell.PushArrayPoint_Col(i);
                }
            }

            _PrintCell.PushArrayPoint_Col(CellArray[0]);

            Score += tempValue;                                 // 점수에 더하기

            SetScoreText();
        }
    }
    /// <summary>
    /// Called with a board index for each touched cell. Repeating the last cell is ignored, so
    /// holding a finger on one cell adds it only once.
    /// </summary>
    public void Check_GetTouchedCellNum(int tempCellNum)        // 터치된 셀이 배열에 담길 수 있는 지 확인하는 함수
    {
        if (this.ArrayPoint == 0)                               // 배열 위치가 첫 번째 인경우
        {
            Set_TouchedCell(tempCellNum);                       // 지금 터치된 셀 상태 변화시키고 위치 보관
            // TouchedType is set to 0 after the first cell is stored. The next link then decides
            // the chain kind.
            TouchedType = 0;                                    // 터치된 타입 초기화
        }
        else if (this.ArrayPoint < 6)                           // 배열 위치가 첫 번째가 아닌대 6미만, 즉 1~5 의 경우
        {
            if (CellArray[ArrayPoint - 1] != tempCellNum)       // 마지막에 저장된 터치된 셀의 위치와 지금 터치된 셀의 위치가 같지 않을 경우
            {
                Check_GetTouchedCellArray(tempCellNum);         // 터치된 셀 배열에 넣을 수 있는지 확인
            }
        }
        else                                                    // 6이상인 경우
        {
            Cancel_TouchedCellArray();                          // 터치 배열을 완전 취소
            _TouchManager.b_ReadyForTouch = false;
        }
    }
    void Check_GetTouchedCellArray(int tempCellNum)             // 터치된 셀 배열에 넣을 수 있을 지 조건들을 확인하는 함수
    {
        if (this.TouchedType == 0)                              // TouchedType == 0 인 경우
        {
            // A first cell holding 26 or 30 accepts any next cell as its target (type 3).
            // Check_SetScore then requires that cell to be a plain number.
            if (this.CellState[CellArray[0]].Num == 26 || this.CellState[CellArray[0]].Num == 30) // 특별한 아이템을 선택한 경우
            {
                TouchedType = 3;                                // TouchedType를 3로
                Set_TouchedCell(tempCellNum);
            }
            else                                                // 일반 선택을 한 경우
            {
                // Recorded before validation, so the direction of the second link fixes the
                // direction for the rest of the chain.
                TempPosDis = CellArray[ArrayPoint - 1] - tempCellNum; // 움직인 수 저장
                if (CellState[CellArray[ArrayPoint - 1]].Num == CellState[tempCellNum].Num
                    && CellState[CellArray[ArrayPoint - 1]].Color != CellState[tempCellNum].Color) // 마지막에 저장된 셀과 지금 터치된 셀의 숫자가 같고 색이 다를 경우
                {
                    TouchedType = 1;                            // TouchedType를 1로
                    Set_TouchedCell(tempCellNum);
                }
                else if (CellState[CellArray[ArrayPoint - 1]].Num + 1 == CellState[tempCellNum].Num
                    && CellState[CellArray[ArrayPoint - 1]].Color == CellState[tempCellNum].Color) // 마지막에 저장된 셀의 숫자 +1이 지금 터치된 셀과 숫자와 같고 색이 같을 경우
                {
                    TouchedType = 2;                            // TouchedType를 2로
                    Set_TouchedCell(tempCellNum);
                }
                else
                {
                    Cancel_TouchedCellArray();                  // 모든 셀들의 상태를 원래대로 만들고 배열 및 터치 타입 초기화
                    _TouchManager.b_ReadyForTouch = false;
                }
            }

        }
        else if (this.TouchedType == 1)                         // TouchedType == 1 인 경우
        {
            if (this.ArrayPoint == 2)                           // 마지막에 저장된 배열 위치가 2인 경우
            {
                // The third cell must match the number, differ in colour from both earlier cells,
                // and continue in the same direction.
                if (CellState[CellArray[ArrayPoint - 1]].Num == CellState[tempCellNum].Num  // 마지막에 저장된 셀과 지금 터치된 셀의 숫자가 같고,
                    && CellState[CellArray[ArrayPoint - 2]].Color != CellState[tempCellNum].Color //  첫째 배열과 지금 터치된 셀의 색이 서로 다르고,
                    && CellState[CellArray[ArrayPoint - 1]].Color != CellState[tempCellNum].Color //  2번째 셀의 배열 위치와 지금 터치된 셀의 색이
                    && CellArray[ArrayPoint - 1] - tempCellNum == TempPosDis)                                // 서로 다르고,  전에 온 셀과 같은 방향이라면
                {
                    Set_TouchedCell(tempCellNum);                                              // 현재 터치된 셀도 원하는 셀이다.
                }
                else                                                                        // 아닐 경우
                {
                    Cancel_TouchedCellArray();                  // 모든 셀들의 상태를 원래대로 만들고 배열 및 터치 타입 초기화
                    _TouchManager.b_ReadyForTouch = false;
                }
            }
            else if (this.ArrayPoint == 3)                      // 마지막에 저장된 배열 위치가 3인 경우
            {
                // The fourth cell must differ in colour from all three before it. Random colours
                // come from Random.Range(0, 4), so four distinct colours is the most a chain can
                // hold.
                if (CellState[CellArray[ArrayPoint - 1]].Num == CellState[tempCellNum].Num  // 마지막에 저장된 셀과 지금 터치된 셀의 숫자가 같고,
                    && CellState[CellArray[ArrayPoint - 3]].Color != CellState[tempCellNum].Color //  첫째 배열과 지금 터치된 셀의 색이 서로 다르고,
                    && CellState[CellArray[ArrayPoint - 2]].Color != CellState[tempCellNum].Color //  두번째 배열과 지금 터치된 셀의 색이 서로 다르고
                    && CellState[CellArray[ArrayPoint - 1]].Color != CellState[tempCellNum].Color //  3번째 셀의 배열 위치와 지금 터치된 셀의 색이
                    && CellArray[ArrayPoint - 1] - tempCellNum == TempPosDis) // 서로 다르고,  전에 온 셀과 같은 방향이라면
                {
                    Set_TouchedCell(tempCellNum);                                              // 현재 터치된 셀도 원하는 셀이다.
                }
                else                                                                        // 아닐 경우
                {
                    Cancel_TouchedCellArray();                  // 모든 셀들의 상태를 원래대로 만들고 배열 및 터치 타입 초기화
                    _TouchManager.b_ReadyForTouch = false;
                }
            }
            else if (this.ArrayPoint == 4)                      // 마지막에 저장된 배열 위치가 4인 경우
            {
                Cancel_TouchedCellArray();                      // 모든 셀들의 상태를 원래대로 만들고 배열 및 터치 타입 초기화
                _TouchManager.b_ReadyForTouch = false;
            }

        }
        else if (this.TouchedType == 2)                         // TouchedType == 2 인 경우 (Flush)
        {
            // Each rising link must be exactly 1 higher, in the same colour and the same
            // direction. Length is limited only by the 6-slot cap.
            if (CellState[CellArray[ArrayPoint - 1]].Num + 1 == CellState[tempCellNum].Num  // 마지막에 저장된 셀의 숫자 +1이 지금 터치된 셀과 숫자가 같고,
                && CellState[CellArray[ArrayPoint - 1]].Color == CellState[tempCellNum].Color //  마지막에 저장된 셀과 지금 터치된 셀의 색이 같고
                && CellArray[ArrayPoint - 1] - tempCellNum == TempPosDis)                     // 전에 온 셀과 같은 방향이라면
            {
                Set_TouchedCell(tempCellNum);                                               // 딜링함, 현재 터치된 셀도 원하는 셀이다.
            }
            else                                                                            // 아닐 경우
            {
                Cancel_TouchedCellArray();                      // 모든 셀들의 상태를 원래대로 만들고 배열 및 터치 타입 초기화
                _TouchManager.b_ReadyForTouch = false;
            }

        }
        else if (TouchedType == 3)                              // Jocker인 경우
        {
            Cancel_TouchedCellArray();                          // 모든 셀들의 상태를 원래대로 만들고 배열 및 터치 타입 초기화
            _TouchManager.b_ReadyForTouch = false;
        }
    }
    /// <summary>
    /// Appends the cell to the chain and switches its display to the touched state (mode 0).
    /// </summary>
    void Set_TouchedCell(int tempCellNum)                      // 터치한 셀의 상태 한개 변화시킨다.       
    {                                                          // 해당 배열 위치에 현재 셀의 배열 위치 저장
        CellArray[this.ArrayPoint] = tempCellNum;
        this.ArrayPoint++;                                      // 배열 위치 + 1

        _PrintCell.Print_CellState(0, tempCellNum);            // 해당 배열 위치에 저장된 셀의 상태를 변화시
    }
    /// <summary>
    /// Restores every touched cell's display (mode 1) and empties the chain. CellArray keeps stale
    /// values, but reads are bounded by ArrayPoint.
    /// </summary>
    public void Cancel_TouchedCellArray()                      // 터치된 셀의 배열 및 셀의 상태 원래대로 돌리기 + 변수 초기화
    {
        for (int i = 0; i < ArrayPoint; i++)
        {
            _PrintCell.Print_CellState(1, CellArray[i]);  // 해당 배열 위치에 저장된 셀의 상태를 원래대로 돌림
        }
        ArrayPoint = 0;                                         // 배열 위치 초기화하기
        TouchedType = 0;                                        // 터치 타입 초기화
    }

    /// <summary>
    /// Starts or resumes a game: resets the retry timer, counts plays for ads, then builds a fresh
    /// board or loads the saved one.
    /// </summary>
    public void Set_CellState_Initialization() // 셀 상태 초기화 해주기
    {
        gameover.SetActive(false);
        _PrintText.setTextColor(0);                 // 텍스트 흰색

        _TouchManager.canReplay = false;            // 다시시작 못하게하고
        _TouchManager.canReplaytime = 5f;             // 다시시작 시간 초기화
        replayTime.SetActive(true);                 // 다시시작 타임 보이게하고

        _PlayerData.PlayCount++;                    // 플레이 횟수 증가
        // Every third play shows an interstitial. Subtracting 3 keeps the stored count in 0..2.
        if (_PlayerData.PlayCount % 3 == 0)         // 3번 플레이할때 마다
        {
            _PlayerData.PlayCount -= 3;             // 플레이 카운트 초기화
            _Ads.ShowFrontAd();                     // 전면 광고 출력
        }
        _PlayerData.SaveData_PlayCount();           // 플레이횟수 저장


        // tempValue slots as used here: [1] is 0 before the first game, [2] is the saved score,
        // and [3] is 0 after a game over and 1 while a game is in progress.
        if (_PlayerData.tempValue[1] == 0)          // 첫 실행, 세이브값이 없을 시
        {
            this.Score = 0;
            for (int i = 0; i < CellState.Length; i++)
            {
                this.CellState[i].Num = 1;
                // Random.Range with ints excludes the upper bound, so colours are 0..3.
                this.CellState[i].Color = UnityEngine.Random.Range(0, 4);
            }
        }
        else if (_PlayerData.tempValue[3] == 0)     // OverGame을 했을 시 새로 점수 및 상태를 불러옴
        {
            this.Score = 0;
            for (int i = 0; i < CellState.Length; i++)
            {
                this.CellState[i].Num = 1;
                this.CellState[i].Color = UnityEngine.Random.Range(0, 4);
            }
        }
        else                                        // OverGame이 false 일시 세이브값을 불러옴
        {
            this.Score = _PlayerData.tempValue[2];
            for (int i = 0; i < CellState.Length; i++)
            {
                this.CellState[i].Num = _PlayerData.Number[i];
                this.CellState[i].Color = _PlayerData.Color[i];
            }
        }

        // These are written after the board is chosen, so a restart before the next game over
        // resumes the saved board.
        _PlayerData.SaveData_tempValue(1, 0);       // 첫 실행 아님
        _PlayerData.SaveData_tempValue(3, 1);

        _PrintCell.Print_CellState();               // 위에서 갱신된 객체들을 생성해준다.
        SetScoreText();                             // 점수 갱신
    }

    /// <summary>
    /// Fast path: looks for a move only around the cells just touched. Any pair or 3-run found
    /// means the game goes on and returns early. Only if none is found does the full board scan
    /// start.
    /// </summary>
    void Check_GameOver_Step1()                     // 1~9까지만 퍼즐 확인
    {
        int tempArrayP = 0;                         // 검사할 셀 배열 위치
        int tempArrayN = 0;                         // 비교할 셀 배열 위치
        int temp2ArrayP = 0;
        int tLPos = 0;                              // 기준점의 왼쪽 벽
        int tRPos = 0;                              // 기준점의 오른쪽 벽

        for (int i = 0; i < this.ArrayPoint; i++)   // 터치한 셀 횟수 만큼 검사 진행
        {
            tempArrayP = this.CellArray[i];

            // These are row bounds (first and last index of the row), used for the left/right pair
            // tests.
            tLPos = (tempArrayP / 5) * 5;
            tRPos = tLPos + 4;

            if (tempArrayP - 1 >= tLPos)            // 기준점 - 1 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP - 1;
                // A pair is a neighbour with the same number and a different colour, which is the
                // start of a type 1 chain.
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    return;
                }
            }

            if (tempArrayP + 1 <= tRPos)            // 기준점 + 1 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP + 1;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    return;
                }
            }

            // For vertical tests, tLPos is the column's top index and tRPos = tLPos + 20 its
            // bottom index. For example, column 2 spans 2..22.
            tLPos = (tempArrayP % 5);
            tRPos = tLPos + 20;

            if (tempArrayP - 5 >= tLPos)            // 기준점 - 5 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP - 5;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    return;
                }
            }

            if (tempArrayP + 5 <= tRPos)            // 기준점 + 5 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP + 5;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    return;
                }
            }

            tLPos = (tempArrayP / 5) * 5;
            tRPos = tLPos + 4;

            if (tempArrayP - 2 >= tLPos)            // 기준점 - 1 - 2가 Flush인지 검사함
            {
                tempArrayN = tempArrayP - 1;
                temp2ArrayP = tempArrayP - 2;
                // A run needs three same-coloured cells in a line whose numbers change by exactly
                // 1 each step, either up or down. Both directions count because a chain can start
                // from either end.
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀의 색과 비교할 셀(전) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(전)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }

            // The checked cell as the middle of a horizontal 3-run.
            if (tempArrayP - 1 >= tLPos && tempArrayP + 1 <= tRPos) // 기준점 + 1 - 1가 Flush인지 검사함
            {
                tempArrayN = tempArrayP - 1;
                temp2ArrayP = tempArrayP + 1;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀의 색과 비교할(후)  셀의 색이 같고
                    && this.CellState[tempArrayN].Num - this.CellState[tempArrayP].Num == this.CellState[tempArrayP].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 비교할 셀과 검사할 셀의 숫자 차이가 검사할 셀과 비교할 셀(후)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }

            if (tempArrayP + 2 <= tRPos)            // 기준점 + 1 + 2가 Flush인지 검사함
            {
                tempArrayN = tempArrayP + 1;
                temp2ArrayP = tempArrayP + 2;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀의 색과 비교할 셀(후) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(후)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }


            tLPos = (tempArrayP % 5);
            tRPos = tLPos + 20;

            if (tempArrayP - 10 >= tLPos)            // 기준점 - 5 -5가 Flush인지 검사함
            {
                tempArrayN = tempArrayP - 5;
                temp2ArrayP = tempArrayP - 10;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할 셀(전) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(전)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }

            // The checked cell as the middle of a vertical 3-run.
            if (tempArrayP - 5 >= tLPos && tempArrayP + 5 <= tRPos) // 기준점 + 5 - 5가 Flush인지 검사함
            {
                tempArrayN = tempArrayP - 5;
                temp2ArrayP = tempArrayP + 5;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀의 색과 비교할(후) 셀의 색이 같고
                    && this.CellState[tempArrayN].Num - this.CellState[tempArrayP].Num == this.CellState[tempArrayP].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 비교할 셀과 검사할 셀의 숫자 차이가 검사할 셀과 비교할 셀(후)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }

            if (tempArrayP + 10 <= tRPos)       // 기준점 + 5 + 5가 Flush인지 검사함
            {
                tempArrayN = tempArrayP + 5;
                temp2ArrayP = tempArrayP + 10;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할 셀(후) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(후)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }
        }
        // Started by name so the full check waits 1 second of real time. Item and clear effects
        // can change the board before the whole board is scanned.
        StartCoroutine("Check_GameOver_Step2");     // 코루틴 호출
    }
    IEnumerator Check_GameOver_Step2()               // 코루틴
    {
        yield return new WaitForSecondsRealtime(1f);  // 플레이 아이템 액션 후 체크를 진행하기 위한 딜레이 코드
        Check_GameOver_StepLast();                 // 체크
    }
    /// <summary>
    /// Full scan of all 25 cells. Any cell at 10 or above, items included, counts as still playable
    /// and ends the check without a game over. Only boards of 1..9 with no pair or run end the
    /// game.
    /// </summary>
    void Check_GameOver_StepLast()                  // 10이상 퍼즐 확인
    {
        int tempArrayP = 0;                         // 검사할 셀 배열 위치
        int tempArrayN = 0;                         // 비교할 셀 배열 위치
        int temp2ArrayP = 0;
        int tLPos = 0;                              // 기준점 왼쪽 벽의 위치
        int tRPos = 0;                              // 기준점 오른쪽 벽의 위치

        for (int i = 0; i < 25; i++)                // 25개 전부 검사 진행
        {
            tempArrayP = i;

            // This returns at the first such cell in index order. Later cells are not scanned.
            if (this.CellState[tempArrayP].Num >= 10)   // 기준점이 10이상이므로 검사 중지
            {
                return;
            }

            tLPos = (tempArrayP / 5) * 5;
            tRPos = tLPos + 4;

            if (tempArrayP - 1 >= tLPos)            // 기준점 - 1 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP - 1;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    return;
                }
            }

            if (tempArrayP + 1 <= tRPos)            // 기준점 + 1 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP + 1;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    return;
                }
            }

            tLPos = (tempArrayP % 5);
            tRPos = tLPos + 20;

            if (tempArrayP - 5 >= tLPos)            // 기준점 - 5 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP - 5;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    return;
                }
            }

            if (tempArrayP + 5 <= tRPos)            // 기준점 + 5 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP + 5;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    return;
                }
            }


            tLPos = (tempArrayP / 5) * 5;
            tRPos = tLPos + 4;

            if (tempArrayP - 2 >= tLPos)            // 기준점 - 1 - 2 가 Flush인지 검사함
            {
                tempArrayN = tempArrayP - 1;
                temp2ArrayP = tempArrayP - 2;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할 셀(전) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(전)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }

            if (tempArrayP - 1 >= tLPos && tempArrayP + 1 <= tRPos) // 기준점  + 1 - 1 가 Flush인지 검사함
            {
                tempArrayN = tempArrayP - 1;
                temp2ArrayP = tempArrayP + 1;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할(후) 셀의 색이 같고
                    && this.CellState[tempArrayN].Num - this.CellState[tempArrayP].Num == this.CellState[tempArrayP].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 비교할 셀과 검사할 셀의 숫자 차이가 검사할 셀과 비교할 셀(후)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }

            if (tempArrayP + 2 <= tRPos)            // 기준점 + 1 + 2가 Flush인지 검사함
            {
                tempArrayN = tempArrayP + 1;
                temp2ArrayP = tempArrayP + 2;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color         // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color     // 검사할 셀과 비교할 셀(전) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                                  // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(전)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                                  // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }


            tLPos = (tempArrayP % 5);
            tRPos = tLPos + 20;

            if (tempArrayP - 10 >= tLPos)            // 기준점 - 5 - 5가 Flush인지 검사함
            {
                tempArrayN = tempArrayP - 5;
                temp2ArrayP = tempArrayP - 10;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할 셀(전) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(전)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }

            if (tempArrayP - 5 >= tLPos && tempArrayP + 5 <= tRPos)
            {
                tempArrayN = tempArrayP - 5;
                temp2ArrayP = tempArrayP + 5;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할(후) 셀의 색이 같고
                    && this.CellState[tempArrayN].Num - this.CellState[tempArrayP].Num == this.CellState[tempArrayP].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 비교할 셀과 검사할 셀의 숫자 차이가 검사할 셀과 비교할 셀(후)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }

            if (tempArrayP + 10 <= tRPos)            // 기준점 + 5 + 5가 Flush인지 검사함
            {
                tempArrayN = tempArrayP + 5;
                temp2ArrayP = tempArrayP + 10;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할 셀(전) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(전)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    return;
                }
            }
        }
        GameOver();
    }

    /// <summary>
    /// Shows the game-over panel, saves the best score only when it was beaten, and sets
    /// tempValue[3] to 0 so the next initialisation deals a fresh board.
    /// </summary>
    void GameOver()
    {
        gameover.SetActive(true);
        if (_PlayerData.BestScore < Score)
        {
            _PlayerData.BestScore = Score;
            _PlayerData.SaveDataBestScore();
        }

        _PlayerData.SaveData_tempValue(3, 0);      // 게임오버가 됬음을 저장

    }



    /// <summary>
    /// Reports the first available move in index order. A cell of 10 or above wins immediately even
    /// if an earlier pair exists later in the scan. Each test mirrors Check_GameOver_StepLast.
    /// </summary>
    public void Check_Hint()                        // 1 : 10이상 있음, 2 : 1~9 2줄, 3 : 1~9 3줄
    {
        int tempArrayP = 0;                         // 검사할 셀 배열 위치
        int tempArrayN = 0;                         // 비교할 셀 배열 위치
        int temp2ArrayP = 0;
        int tLPos = 0;                              // 기준점의 왼쪽 벽
        int tRPos = 0;                              // 기준점의 오른쪽 벽

        for (int i = 0; i < 25; i++)                // 25개 전부 검사 진행
        {
            tempArrayP = i;

            if (this.CellState[tempArrayP].Num >= 10)   // 기준점이 10이상이므로 검사 중지
            {
                // Hint kind 1 carries only the cell index. The last two arguments are 0 and unused
                // for this kind.
                _PrintCell.PushArrayPoint_Hint(1, tempArrayP, 0, 0); // 10이상의 셀 있음
                return;
            }

            tLPos = (tempArrayP / 5) * 5;
            tRPos = tLPos + 4;

            if (tempArrayP - 1 >= tLPos)            // 기준점 - 1 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP - 1;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    // Hint kind 2 carries the two cells of a pair.
                    _PrintCell.PushArrayPoint_Hint(2, tempArrayP, tempArrayN, 0); // 2줄이 완성되서 지우기 가능
                    return;
                }
            }

            if (tempArrayP + 1 <= tRPos)            // 기준점 + 1 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP + 1;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    _PrintCell.PushArrayPoint_Hint(2, tempArrayP, tempArrayN, 0); // 2줄이 완성되서 지우기 가능
                    return;
                }
            }

            tLPos = (tempArrayP % 5);
            tRPos = tLPos + 20;

            if (tempArrayP - 5 >= tLPos)            // 기준점 - 5 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP - 5;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    _PrintCell.PushArrayPoint_Hint(2, tempArrayP, tempArrayN, 0); // 2줄이 완성되서 지우기 가능
                    return;
                }
            }

            if (tempArrayP + 5 <= tRPos)            // 기준점 + 5 이 지우기 가능한지 검사함.
            {
                tempArrayN = tempArrayP + 5;
                if (this.CellState[tempArrayP].Color != this.CellState[tempArrayN].Color
                            && this.CellState[tempArrayP].Num == this.CellState[tempArrayN].Num)
                {
                    _PrintCell.PushArrayPoint_Hint(2, tempArrayP, tempArrayN, 0); // 2줄이 완성되서 지우기 가능
                    return;
                }
            }


            tLPos = (tempArrayP / 5) * 5;
            tRPos = tLPos + 4;

            if (tempArrayP - 2 >= tLPos)            // 기준점 - 1 - 2 가 Flush인지 검사함
            {
                tempArrayN = tempArrayP - 1;
                temp2ArrayP = tempArrayP - 2;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할 셀(전) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(전)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    // Hint kind 3 carries the checked cell, its neighbour and the third cell of
                    // the run.
                    _PrintCell.PushArrayPoint_Hint(3, tempArrayP, tempArrayN, temp2ArrayP); // 3줄이 완성되서 지우기 가능
                    return;
                }
            }

            if (tempArrayP - 1 >= tLPos && tempArrayP + 1 <= tRPos) // 기준점  + 1 - 1 가 Flush인지 검사함
            {
                tempArrayN = tempArrayP - 1;
                temp2ArrayP = tempArrayP + 1;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할(후) 셀의 색이 같고
                    && this.CellState[tempArrayN].Num - this.CellState[tempArrayP].Num == this.CellState[tempArrayP].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 비교할 셀과 검사할 셀의 숫자 차이가 검사할 셀과 비교할 셀(후)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    _PrintCell.PushArrayPoint_Hint(3, tempArrayP, tempArrayN, temp2ArrayP); // 3줄이 완성되서 지우기 가능
                    return;
                }
            }

            if (tempArrayP + 2 <= tRPos)            // 기준점 + 1 + 2가 Flush인지 검사함
            {
                tempArrayN = tempArrayP + 1;
                temp2ArrayP = tempArrayP + 2;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할 셀(전) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(전)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    _PrintCell.PushArrayPoint_Hint(3, tempArrayP, tempArrayN, temp2ArrayP); // 3줄이 완성되서 지우기 가능
                    return;
                }
            }


            tLPos = (tempArrayP % 5);
            tRPos = tLPos + 20;

            if (tempArrayP - 10 >= tLPos)            // 기준점 - 5 - 5가 Flush인지 검사함
            {
                tempArrayN = tempArrayP - 5;
                temp2ArrayP = tempArrayP - 10;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할 셀(전) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(전)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    _PrintCell.PushArrayPoint_Hint(3, tempArrayP, tempArrayN, temp2ArrayP); // 3줄이 완성되서 지우기 가능
                    return;
                }
            }

            if (tempArrayP - 5 >= tLPos && tempArrayP + 5 <= tRPos)
            {
                tempArrayN = tempArrayP - 5;
                temp2ArrayP = tempArrayP + 5;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할(후) 셀의 색이 같고
                    && this.CellState[tempArrayN].Num - this.CellState[tempArrayP].Num == this.CellState[tempArrayP].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 비교할 셀과 검사할 셀의 숫자 차이가 검사할 셀과 비교할 셀(후)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    _PrintCell.PushArrayPoint_Hint(3, tempArrayP, tempArrayN, temp2ArrayP); // 3줄이 완성되서 지우기 가능
                    return;
                }
            }

            if (tempArrayP + 10 <= tRPos)            // 기준점 + 5 + 5가 Flush인지 검사함
            {
                tempArrayN = tempArrayP + 5;
                temp2ArrayP = tempArrayP + 10;
                if (this.CellState[tempArrayP].Color == this.CellState[tempArrayN].Color // 검사할 셀의 색과 비교할 셀의 색이 같고,
                    && this.CellState[tempArrayP].Color == this.CellState[temp2ArrayP].Color // 검사할 셀과 비교할 셀(전) 색이 같고
                    && this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num == this.CellState[tempArrayN].Num - this.CellState[temp2ArrayP].Num
                                                                                            // 검사할 셀과 비교할 셀의 숫자 차이가 비교할 셀과 비교할 셀(전)숫자 차이와 같고,
                    && Mathf.Abs(this.CellState[tempArrayP].Num - this.CellState[tempArrayN].Num) == 1)
                                                                                            // 위의 숫자 차이가 1인 경우
                {
                    _PrintCell.PushArrayPoint_Hint(3, tempArrayP, tempArrayN, temp2ArrayP); // 3줄이 완성되서 지우기 가능
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Turns the score red once it beats the stored best. Only initialisation resets the colour, so
    /// it stays red for the rest of the game.
    /// </summary>
    private void SetScoreText()                                     // 점수 텍스트 출력 함수
    {
        _PrintText.printText(1, Score);

        if (Score > _PlayerData.BestScore)                          // 기존 최고점수보다 높으면 점수 빨강
        {
            _PrintText.setTextColor(1);
        }
    }
}
