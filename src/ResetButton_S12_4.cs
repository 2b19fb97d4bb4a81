/*
 * Watches a board of Answer_ChangePhase_S12_4 tiles, opens the passage once every tile is on
 * (yellow), and on click restores a fixed starting pattern. FixedUpdate counts tiles whose phase
 * is true each physics step. When that count equals the number of tiles, it switches the lights,
 * disables the blocking collider, hides the puzzle and shows the aisle.
 */
using UnityEngine;

public class ResetButton_S12_4 : MonoBehaviour {//5번 퍼즐
	public bool clear;//이 버튼을 잘 눌렀는지
	public GameObject[] Answers;//퍼즐 보드 조각
	private Answer_ChangePhase_S12_4[] ans;
	private SpriteRenderer[] rnd;
	private int len;
	public GameObject answerLight;//퍼즐을 풀었을때 녹색등 끄고 빨간등 켜줌
	public GameObject answerLightRed;
	public BoxCollider2D box;//콜라이더를 끈다(뚫고 지나가짐)
	private bool doing;//클리어를 하고도 계속 클리어 체크하면 안되니까
	public GameObject aisle;//통로 켜기
	public GameObject puzzle3;
	// Use this for initialization
	void Start () {
		doing = false;
		len = Answers.Length;
		ans = new Answer_ChangePhase_S12_4[len];
		rnd = new SpriteRenderer[len];
		for (int i = 0; i < len; i++) {
			ans[i]= Answers[i].GetComponent<Answer_ChangePhase_S12_4>();
			rnd[i] = Answers[i].GetComponent<SpriteRenderer>();
		}
	}
	void FixedUpdate(){
		int count=0;
		// An empty Answers array gives a count of 0 equal to len 0, which counts as solved.
		for (int i = 0; i < len; i++) {//노란 칸의 개수
			if (ans [i].phase == true) {
				count++;
			}
		}
		if (count == len) {//모든 칸이 노란색일 때
			clear = true;
			doing = true;
		} else {
			clear = false;
			doing = false;
		}
		// Because doing is set again above on each step, this block runs on every physics step
		// while all tiles stay on.
		if (clear == true && doing == true) {
			answerLight.SetActive (false);
			answerLightRed.SetActive (true);
			box.enabled = false;
			puzzle3.SetActive (false);//퍼즐3 끄기
			aisle.SetActive (true);//맵 추가 켜기
			doing = false;//클리어 중단
		}
	}
	void OnMouseDown()
	{
		// Reset writes phase and colour directly instead of simulating clicks, so neighbours are
		// not toggled; the indexes used need at least 25 tiles.
		ans [2].phase = false;
		ans [3].phase = false;
		ans [4].phase = false;
		ans [8].phase = false;
		ans [10].phase = false;
		ans [12].phase = false;
		ans [13].phase = false;
		ans [15].phase = false;
		ans [18].phase = false;
		ans [19].phase = false;
		ans [20].phase = false;
		ans [22].phase = false;
		ans [23].phase = false;
		rnd [2].color = Color.black;
		rnd [3].color = Color.black;
		rnd [4].color = Color.black;
		rnd [8].color = Color.black;
		rnd [10].color = Color.black;
		rnd [12].color = Color.black;
		rnd [13].color = Color.black;
		rnd [15].color = Color.black;
		rnd [18].color = Color.black;
		rnd [19].color = Color.black;
		rnd [20].color = Color.black;
		rnd [22].color = Color.black;
		rnd [23].color = Color.black;
		// After reset twelve tiles are on and thirteen are off, so the board does not start
		// solved.
		ans [0].phase = true;
		ans [1].phase = true;
		ans [5].phase = true;
		ans [6].phase = true;
		ans [7].phase = true;
		ans [9].phase = true;
		ans [11].phase = true;
		ans [14].phase = true;
		ans [16].phase = true;
		ans [17].phase = true;
		ans [21].phase = true;
		ans [24].phase = true;
		rnd [0].color = Color.yellow;
		rnd [1].color = Color.yellow;
		rnd [5].color = Color.yellow;
		rnd [6].color = Color.yellow;
		rnd [7].color = Color.yellow;
		rnd [9].color = Color.yellow;
		rnd [11].color = Color.yellow;
		rnd [14].color = Color.yellow;
		rnd [16].color = Color.yellow;
		rnd [17].color = Color.yellow;
		rnd [21].color = Color.yellow;
		rnd [24].color = Color.yellow;
	}
}
