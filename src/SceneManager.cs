using UnityEngine;
using UnityEngine.UI;

public class SceneManager : MonoBehaviour { //씬(화면)을 전환해주는 스크립트

    public PrintText _PrintText; //참고용 스크립트 불러오기
    public TouchManager _TouchManager;
    public PlayerData _PlayerData;
    public CellManager _CellManager;

    public Camera Camera;

    public Text TouchToPlay; //터치 유도 문구
    public GameObject TouchToPlayObject;

    public int i_TouchToPlay; //터치 유도 문구 스프라이트의 상태를 저장하는 변수
    private float TouchToPlaySpeed; //터치 유도 문구의 깜빡임 속도 변수

    public int SceneNum; //씬을 저장하는 변수

    // Use this for initialization
    void Start () {
        SceneNum = 0;
        // SetScene(0) runs before the prompt object is hidden. The object is shown again on the
        // first blink step in Update.
        SetScene(SceneNum); //초기화 -> 0, 시작화면이 초기 씬

        i_TouchToPlay = 0;
        TouchToPlaySpeed = 2f;
        TouchToPlayObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {
        if (SceneNum == 0 && !_TouchManager.HowToPlay_ing) { //시작 화면일 때
            SetTouchToPlay(); //터치 유도 문구 깜빡임 효과
        }
    }

    /// <summary>
    /// The camera moves to x -10 for the title and x 0 for the game, and z stays at -10. Any other
    /// scene number only sets SceneNum.
    /// </summary>
    public void SetScene(int scenenum) { //씬 전환 효과를 위해 카메라를 옮겨주는 함수 0 = 시작화면, 1 = 게임화면
        SceneNum = scenenum;

        Vector3 TempV;
        TempV.x = 0f;
        TempV.y = 0f;
        TempV.z = -10f;

        if (SceneNum == 0) {
            TempV.x = -10f;
            TempV.y = 0f;
            Camera.transform.position = TempV;

            // The best score is reprinted every time the title screen is shown.
            _PrintText.printText(SceneNum, _PlayerData.BestScore); //최고 점수 출력

            i_TouchToPlay = 0;
        } else if (SceneNum == 1) {
            TempV.x = 0f;
            TempV.y = 0f;
            Camera.transform.position = TempV;

            TouchToPlayObject.SetActive(false);

            i_TouchToPlay = 0;
        } 
    }

    /// <summary>
    /// State 0 starts the blink and shows the prompt. At speed 2, going from alpha 1 to 0 takes 0.5
    /// s, so a full blink takes about 1 s.
    /// </summary>
    void SetTouchToPlay() { //터치 유도 문구 깜빡임 효과
        Color TempColor = TouchToPlay.color;

        if (i_TouchToPlay == 0) { //문구가 흐려짐
            TempColor.a -= Time.deltaTime * TouchToPlaySpeed;
            TouchToPlay.color = TempColor;

            i_TouchToPlay = 1;

            TouchToPlayObject.SetActive(true);
        } else if (i_TouchToPlay == 1) { //계속 흐려짐. 0 이하일 경우 진해지는 효과로 바뀜
            TempColor.a -= Time.deltaTime * TouchToPlaySpeed;
            if (TempColor.a < 0f) {
                TempColor.a = 0f;
                i_TouchToPlay = 2;
            }
            TouchToPlay.color = TempColor;
        } else if (i_TouchToPlay == 2) { //진해짐. 1 이상일 경우 흐려지는 효과로 바뀜
            TempColor.a += Time.deltaTime * TouchToPlaySpeed;
            if (TempColor.a > 1f) {
                TempColor.a = 1f;
                i_TouchToPlay = 1;
            }
            TouchToPlay.color = TempColor;
        }
    }
}
