using UnityEngine;

/// <summary>
/// Same four-phase tile as Answer_ChangePhase_S12_1, except any tile can be clicked, black
/// included.
/// </summary>
public class Answer_ChangePhase_S14_2 : MonoBehaviour {//도착점 상하좌우 색 일치보드의 색 변환 등록
	public int phase;//몇 팔 상태인지 확인하기 위한 변수
	public GameObject[] Nears;//변환될 오브젝트
	private Answer_ChangePhase_S14_2[] ans;
	private int len;
	private SpriteRenderer rnd;
	// Use this for initialization
	void Start () {
		len = Nears.Length;//Nears의 길이만큼 배열의 크기 정의
		rnd = gameObject.GetComponent<SpriteRenderer> ();
		ChangePhase ();//시작하자마자 ChangePhase함수 실행
		ans = new Answer_ChangePhase_S14_2[len];
		for (int i = 0; i < len; i++) {//Nears의 길이만큼 반복
			ans[i]= Nears[i].GetComponent<Answer_ChangePhase_S14_2>();
		}
	}
	void OnMouseDown()
	{
		phase++;
		// Keeps phase in 0 to 3: from 3, adding one gives 4, which wraps to 0 (black). Neighbours
		// advance by the same single step.
		phase %= 4;
		ChangePhase ();//ChangePhase함수 실행
		for (int i = 0; i < len; i++) {
			ans [i].phase++;
			ans [i].phase %= 4;
			ans [i].ChangePhase ();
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
