using UnityEngine;

public class PrintText : MonoBehaviour { //점수(숫자)를 출력해주는 스크립트

    public Storage _Storage;

    public GameObject[] evenText_best = new GameObject[6];
    public GameObject[] oddText_best = new GameObject[5];
    public GameObject[] evenText_score = new GameObject[6];
    public GameObject[] oddText_score = new GameObject[5];

    /// <summary>
    /// Index 10 is the blank sprite, so TextNum must hold no more than 10 sprites.
    /// </summary>
    private Sprite[] num = new Sprite[11]; //출력할 숫자(배열)의 스프라이터(그림) (10은 빈 숫자)

    // Use this for initialization
    void Awake () {
        for (int i = 0; i < _Storage.TextNum.Length; i++) {
            num[i] = _Storage.TextNum[i];
        }

        num[10] = _Storage.Empty;
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Digits are centred using two rows of slots: even has 6 slots and odd has 5. An odd digit
    /// count uses the odd row and an even count uses the even row.
    /// </summary>
    void printText(GameObject[] even, GameObject[] odd, int score) { //점수를 출력해주는 함수

        int l = even.Length; //짝수 칸 배열의 길이
        int j = l / 2; //짝수 칸 배열의 가운데 위치

        SpriteRenderer evenS;
        SpriteRenderer oddS;

        // Loops over even.Length, which also covers the shorter odd row, so every slot is blanked
        // before writing.
        for (int i = 0; i < l; i++) { //모든 숫자를 빈 숫자(num[10])로 칠하기
            evenS = even[i].GetComponent<SpriteRenderer>();
            evenS.sprite = num[10];

            if (i < odd.Length) {
                oddS = odd[i].GetComponent<SpriteRenderer>();
                oddS.sprite = num[10];
            }
        }

        int TempValue = score;
        int i_num = 0;
        while (TempValue >= 10) { //자릿수 세기
            TempValue /= 10;
            i_num++;
        }

        TempValue = score;
        // With j = 3: score 123 gives i_num 2 and start 1, filling odd[1..3]. Score 45 gives start
        // 2, filling even[2..3]. Score must be 0 to 999999, because 7 digits give a start of -1.
        int TempCalRe = j - (i_num / 2 + 1); //숫자가 가운데에 오도록 출력을 시작할 칸 번호

        if (i_num % 2 == 0) { //i_num이 짝수일 경우 홀수 칸 배열에 출력
            for (int i = TempCalRe + i_num; i >= TempCalRe; i--) {
                oddS = odd[i].GetComponent<SpriteRenderer>();
                oddS.sprite = num[TempValue % 10];
                TempValue /= 10;
            }
        } else { //홀수일 경우 짝수 칸 배열에 출력
            for (int i = TempCalRe + i_num; i >= TempCalRe; i--) {
                evenS = even[i].GetComponent<SpriteRenderer>();
                evenS.sprite = num[TempValue % 10];
                TempValue /= 10;
            }
        }

    }

    public void printText(int sceneNum, int score) { //printText함수를 외부에서 불러쓰기 위한 함수
        if (sceneNum == 0) {
            printText(evenText_best, oddText_best, score);
        } else if (sceneNum == 1) {
            printText(evenText_score, oddText_score, score);
        }

    }

    /// <summary>
    /// Only the score row is recoloured. Type 0 gives black and any other value gives red.
    /// </summary>
    public void setTextColor(int type) {
        Color TempColor;

        if (type == 0) { //검은색
            TempColor = Color.black;
        } else { //빨간색
            TempColor = Color.red;
        }

        SpriteRenderer spT;

        for (int i = 0; i < evenText_score.Length; i++) {
            spT = evenText_score[i].GetComponent<SpriteRenderer>();
            spT.color = TempColor;
        }

        for (int i = 0; i < oddText_score.Length; i++) {
            spT = oddText_score[i].GetComponent<SpriteRenderer>();
            spT.color = TempColor;
        }
    }
}
