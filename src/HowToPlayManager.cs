/*
 * A first-run tutorial panel. Start reads a saved flag and either shows the first page or hides
 * the panel behind an empty sprite. Each later call to Set_HowToPlay moves a step counter forward
 * and sets the two texts, the page image and the "n / 6" label. The call after page six clears the
 * texts, saves the flag, hides the panel and clears the TouchManager's in-progress flag, so
 * further calls do nothing until that flag is set true again.
 */
using UnityEngine;
using UnityEngine.UI;

public class HowToPlayManager : MonoBehaviour
{
    public Storage _Storage;                    // 하우투플레이 사진
    public TouchManager _TouchManager;          // 하우투플레이 실행중임을 알림
    public PlayerData _PlayerData;              // 첫 실행임을 체크
    public SceneManager _SceneManager;          // 튜토에서만 실행
    public CellManager _CellManager;            // 첫 플레이시 초기화 작업

    public GameObject panelObject;              // 하우투플레이 패널
    public Image howtoplayImage;                // 하우투플레이 사진을 표시할 이미지

    public Text opening;                        // 하우투플레이 왼쪽 텍스트
    public Text supplement;                     // 하우투플레이 오른쪽 텍스트
    public Text steptext;                       // 하우투플레이 설명 넘버 텍스트


    /// <summary>
    /// Holds 0 before the first page, 1 to 6 while a page is shown, and 7 once finished.
    /// </summary>
    private int step;                           // 하우투플레이 스텝

    void Start()                                // 초기값 설정
    {
        step = 0;

        // A value of 0 in slot 0 means the tutorial has not been completed yet; the closing branch
        // below writes 1 there.
        if (_PlayerData.tempValue[0] == 0)      // 처음 실행일 경우 진행
        {
            _TouchManager.HowToPlay_ing = true; // 하우투플레이 실행중
            Set_HowToPlay();                    // 하우투플레이 함수 실행
        }
        else // 아닐 경우 꺼버림
        {
            howtoplayImage.sprite = _Storage.Empty;
            panelObject.SetActive(false);
        }
    }
    void Update()
    {

    }
    public void Set_HowToPlay()                             // 하우투플레이 화면 다 넘어갈때 까지 실행하는 함수
    {         
        if ( _TouchManager.HowToPlay_ing)                   // 하우투플레이를 실행중일 경우
        {
            // Step 7 also maps back to page one, so setting HowToPlay_ing true again after
            // finishing replays the tutorial from the start.
            if (step == 0 || step == 7)                     // 기본 array이거나 마지막화면일 경우
            {
                panelObject.SetActive(true);
                opening.text = "The numbers must be same but the colors" +
                                " must be the different";
                supplement.text = "The last square touched does not change color" +
                            "\r\n but the remaining square touched changes color randomly. " +
                            "\r\n\r\nThe last square touched changes the number to the previous number plus 1" +
                            "\r\nbut the remaining square touched changes to 1.";
                step = 1;
            }
            else if (step == 1)
            {
                opening.text = "The numbers must be in order but the colors must be the same";
                supplement.text = "The last square you touched changes to an item" +
                                "\r\n" + "but the remaining square touched changes " +
                                " to a random color and changes  to 1" ;
                step = 2;
            }
            else if (step == 2)
            {
                opening.text = "please connect the item to the nearest square";
                supplement.text = "This item clears all numbers" +
                                " equal to the number" +
                                " of square connected";
                step = 3;
            }
            else if (step == 3)
            {
                opening.text = "please connect the item to the nearest square";
                supplement.text = "This item clears all numbers" +
                                " equal to the number" +
                                " of square connected" +
                                "\r\n" + "and all numbers smaller" +
                                " than the number of square";
                step = 4;
            }
            else if (step == 4)
            {
                opening.text = "please touch the square." +
                                "\r\n";
                supplement.text = "This item clears the numbers in a" +
                                " straight line";
                step = 5;
            }
            else if (step == 5)
            {
                opening.text = "please touch the square." +
                                "\r\n";
                supplement.text = "This item clears nearby numbers";
                step = 6;
            }
            else if (step == 6)
            {
                // Step becomes 7 here, so the same call falls through to the closing branch below;
                // the seventh call closes the panel with no blank page in between.
                opening.text = string.Empty;
                supplement.text = string.Empty;
                steptext.text = string.Empty;

                step = 7;
            }

            if (step < 7)
            {
                // Pages are numbered from 1 but the sprite array from 0: page 1 uses element 0 and
                // page 6 uses element 5, so at least six sprites are needed.
                howtoplayImage.sprite = _Storage.HowToPlay[step - 1];
                steptext.text = step.ToString() + " / 6";
            }
            else // 하우투플레이 사진 및 옆 텍스트 전부 안보이게 설정하고, 모두 봤다고 체크 해주기 + 패널 오브젝트 비활성화
            {
                howtoplayImage.sprite = _Storage.Empty;
                // Storing 1 in slot 0 keeps Start from opening the tutorial on later launches.
                _PlayerData.SaveData_tempValue(0, 1);
                panelObject.SetActive(false);
                _TouchManager.HowToPlay_ing = false;
            }
        }
    }
}
