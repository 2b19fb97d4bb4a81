using UnityEngine;

/// <summary>
/// Tile with phase 0 to 3 (black, red, green, yellow). A click advances it and every tile in Nears
/// by one step, wrapping from 3 to 0.
/// </summary>
public class Answer_ChangePhase_S12_1 : MonoBehaviour {//도착점 상하좌우 색 일치보드의 색 변환 등록
	public int phase;//몇 팔 상태인지 확인하기 위한 변수
	private bool Changable;//변환 가능 여부. 팔 상태가 아닌 경우에는 false인 채로 색 변환이 되지 않게함
	public GameObject[] Nears;//변환될 오브젝트
	private Answer_ChangePhase_S12_1[] ans;
	private int len;
	private SpriteRenderer rnd;//색 표현
	// Use this for initialization
	void Start () {
		len = Nears.Length;//Nears의 길이만큼 배열의 크기 정의
		rnd = gameObject.GetComponent<SpriteRenderer> ();
		// Runs before ans is filled, which is fine because it only uses rnd.
		ChangePhase ();//시작하자마자 ChangePhase함수 실행
		ans = new Answer_ChangePhase_S12_1[len];
		for (int i = 0; i < len; i++) {//Nears의 길이만큼 반복
			ans[i]= Nears[i].GetComponent<Answer_ChangePhase_S12_1>();
		}
	}
	void OnMouseDown()
	{
		// Black tiles cannot be clicked and change only as neighbours. Changable is set in
		// FixedUpdate, so it can lag phase by one physics step.
		if (Changable == true) {//팔 상태일 때
			phase++;
			phase %= 4;
			ChangePhase ();//ChangePhase함수 실행
			for (int i = 0; i < len; i++) {
				ans [i].phase++;
				ans [i].phase %= 4;
				ans [i].ChangePhase ();
			}
		}
	}
	void FixedUpdate()
	{
		if (phase == 0) {//팔 상태가 아닐 때
			Changable = false;
		} else {
			Changable = true;
		}
	}
	public void ChangePhase(){//어떤 색이 될지 분류해놓은 함수
		switch (phase) {
		case 0:
			rnd.color = Color.black;
			break;
		case 1:
			rnd.color = Color.red;
			break;
		case 2:
			rnd.color = Color.green;
			break;
		case 3:
			rnd.color = Color.yellow;
			break;
		}
	}
}
