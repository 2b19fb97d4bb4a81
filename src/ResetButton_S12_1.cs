using UnityEngine;

/// <summary>
/// Checks the board every physics step and opens the passage when it matches. A click on this
/// object resets the board.
/// </summary>
public class ResetButton_S12_1 : MonoBehaviour {//3D 퍼즐을 푸는 스크립트
	public bool clear;//클리어 시 체크
	public GameObject[] Answers;//체크할 오브젝트들
	private Answer_ChangePhase_S12_1[] ans;//각각의 팔상태
	private int len;//배열의 길이
	public GameObject answerLight;//정답일 시 녹색등 비활성화
	public GameObject answerLightRed;//정답일 시 빨간등 활성화
	public BoxCollider2D box;//정답일 시 뚫고 지나갈 수 있게 됨
	private bool doing;//clear를 한번만 반복시키기 위한 bool변수
	public GameObject aisle;//정답일 시 통로 활성화
	public GameObject puzzle1;//정답일 시 퍼즐 비활성화
	void Start () {
		doing = false;//정답체크 금지
		len = Answers.Length;
		ans = new Answer_ChangePhase_S12_1[len];
		for (int i = 0; i < len; i++) {
			ans[i]= Answers[i].GetComponent<Answer_ChangePhase_S12_1>();
		}
	}

	void FixedUpdate(){
		int count=0;
		// Only five tiles count: index 0 green, 4, 12 and 20 yellow, 24 red; the rest can be any
		// colour. Answers needs at least 25 tiles in board order.
		if (ans [0].phase == 2) {//0번 칸이 녹색일 시 +1
			count++;//하나라도 아니면 카운트 실행 x
		}
		if (ans [4].phase == 3) {
			count++;
		}
		if (ans [12].phase == 3) {
			count++;
		}
		if (ans [20].phase == 3) {
			count++;
		}
		if (ans [24].phase == 1) {//마지막 칸이 빨간색일 시 +1
			count++;
		}
		if (count == 5) {
			clear = true;
			doing = true;
		} else {
			clear = false;
			doing = false;
		}
		if (clear == true && doing == true) {//puzzle이 끝날 경우
			answerLight.SetActive (false);
			answerLightRed.SetActive (true);
			box.enabled = false;
			puzzle1.SetActive (false);
			aisle.SetActive (true);
			doing = false;//더이상 체크하지 않도록
		}
	}

	void OnMouseDown()
	{
		// Indices 0 to 24 are written directly. Tile 12 becomes red so a clickable tile exists,
		// since black tiles are locked.
		for (int i = 0; i < 25; i++) {
			ans [i].phase = 0;
		}
		ans [12].phase = 1;
		for (int i = 0; i < len; i++) {
			ans [i].ChangePhase ();
		}
	}
}
