using UnityEngine;

/// <summary>
/// Nineteen-tile board, solved only when every tile from 0 to 18 has its exact target phase.
/// </summary>
public class ResetButton_S14_2 : MonoBehaviour {//3D 퍼즐을 푸는 스크립트
	public bool clear;//클리어 시 체크
	public GameObject[] Answers;//색을 바꿀 조각들
	private Answer_ChangePhase_S14_2[] ans;//각각의 팔상태
	private int len;//배열의 길이
	public GameObject answerLight;//정답일 시 녹색등 비활성화
	public GameObject answerLightRed;//정답일 시 빨간등 활성화
	public BoxCollider2D box;//정답일 시 뚫고 지나갈 수 있게 됨
	private bool doing;//clear를 한번만 반복시키기 위한 bool변수
	public GameObject aisle;//정답일 시 통로 활성화
	public GameObject puzzle2;//정답일 시 퍼즐 비활성화
	void Start () {
		doing = false;//정답체크 금지
		len = Answers.Length;
		ans = new Answer_ChangePhase_S14_2[len];
		for (int i = 0; i < len; i++) {
			ans[i]= Answers[i].GetComponent<Answer_ChangePhase_S14_2>();
		}
	}

	void FixedUpdate(){
		int count=0;
		// Targets by index (0 black, 1 red, 2 green, 3 yellow): 0, 3, 5, 13, 15 and 18 black; 9
		// red; 4, 6, 7, 11, 12 and 14 green; 1, 2, 8, 10, 16 and 17 yellow. count must reach 19,
		// one per tile.
		if (ans [0].phase == 0) {//0번 칸이 0일 시 +1
			count++;//하나라도 아니면 카운트 실행 x
		}
		if (ans [1].phase == 3) {
			count++;
		}
		if (ans [2].phase == 3) {
			count++;
		}
		if (ans [3].phase == 0) {
			count++;
		}
		if (ans [4].phase == 2) {
			count++;
		}
		if (ans [5].phase == 0) {
			count++;
		}
		if (ans [6].phase == 2) {
			count++;
		}
		if (ans [7].phase == 2) {
			count++;
		}
		if (ans [8].phase == 3) {
			count++;
		}
		if (ans [9].phase == 1) {
			count++;
		}
		if (ans [10].phase == 3) {
			count++;
		}
		if (ans [11].phase == 2) {
			count++;
		}
		if (ans [12].phase == 2) {
			count++;
		}
		if (ans [13].phase == 0) {
			count++;
		}
		if (ans [14].phase == 2) {
			count++;
		}
		if (ans [15].phase == 0) {
			count++;
		}
		if (ans [16].phase == 3) {
			count++;
		}
		if (ans [17].phase == 3) {
			count++;
		}
		if (ans [18].phase == 0) {
			count++;
		}
		if (count == 19) {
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
			puzzle2.SetActive (false);
			aisle.SetActive (true);
			doing = false;//더이상 체크하지 않도록
		}
	}

	void OnMouseDown()
	{
		// Everything goes black except tile 9, which starts yellow. The fixed 19 needs Answers to
		// hold at least 19 tiles.
		for (int i = 0; i < 19; i++) {
			ans [i].phase = 0;
		}
		ans [9].phase = 3;
		for (int i = 0; i < len; i++) {
			ans [i].ChangePhase ();
		}
	}
}
