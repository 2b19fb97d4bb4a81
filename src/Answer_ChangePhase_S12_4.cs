using UnityEngine;

/// <summary>
/// Two-state tile: phase true is yellow, false is black. A click flips this tile and every tile in
/// Horizontal and Vertical.
/// </summary>
public class Answer_ChangePhase_S12_4 : MonoBehaviour {//도착점 상하좌우 탐색 및 색 변환 등록2
	public bool phase;//현재 팔상태인지, 아닌지 체크
	private SpriteRenderer rnd;//색 표현
	private bool changing;//색을 바꿨는지 체크
	public GameObject[] Horizontal;//색을 바꿀 수평 오브젝트
	public GameObject[] Vertical;//색을 바꿀 수직 오브젝트
	private SpriteRenderer[] rndver;
	private SpriteRenderer[] rndhor;
	private Answer_ChangePhase_S12_4[] ansver;
	private Answer_ChangePhase_S12_4[] anshor;
	private int lenver;
	private int lenhor;
	// Use this for initialization
	void Start () {
		rnd = gameObject.GetComponent<SpriteRenderer> ();
		lenver = Vertical.Length;
		lenhor = Horizontal.Length;
		rndver = new SpriteRenderer[lenver];
		rndhor = new SpriteRenderer[lenhor];
		ansver = new Answer_ChangePhase_S12_4[lenver];
		anshor = new Answer_ChangePhase_S12_4[lenhor];
		int i = 0;//반복문에 두개의 배열이 필요하므로 i를 사용
		for (i = 0; i < lenver; i++) {
			rndver[i]= Vertical[i].GetComponent<SpriteRenderer>();
		}
		for (i = 0; i < lenhor; i++) {
			rndhor[i]= Horizontal[i].GetComponent<SpriteRenderer>();
		}
		for (i = 0; i < lenver; i++) {
			ansver[i]= Vertical[i].GetComponent<Answer_ChangePhase_S12_4>();
		}
		for (i = 0; i < lenhor; i++) {
			anshor[i]= Horizontal[i].GetComponent<Answer_ChangePhase_S12_4>();
		}
		// The starting colour follows phase as set in the inspector.
		if (phase == false) {
			rnd.color = Color.black;
		} else {
			rnd.color = Color.yellow;
		}
	}
	void OnMouseDown()
	{
		if (phase == true) {//팔상태일 경우
			rnd.color = Color.black;
			phase = false;
		} else {//비 팔 상태일 경우
			rnd.color = Color.yellow;//노랑 표시로 팔상태가 됨
			phase = true;
		}
		// Neighbours are flipped in the next FixedUpdate, not immediately.
		changing = true;
	}
	void FixedUpdate()
	{
		int len;
		// The loop runs to the longer list, and ChangePhase skips the shorter list past its end.
		// With 2 horizontal and 3 vertical tiles, i = 2 flips only Vertical[2].
		if (lenhor <= lenver) {//수직, 수평의 오브젝트 중 배열이 큰것에 맞춤
			len = lenver;
		} else {
			len = lenhor;
		}
		if (changing == true) {
			for (int i = 0; i < len; i++) {
				ChangePhase (i);//둘 중 긴 배열을 기준으로 색 변화
			}
			changing = false;
		}
	}
	void ChangePhase(int i)//팔상태변화 및 색변화시키는 함수
	{
		if (i < lenhor) {
			// The neighbour's phase and renderer are written directly. Its changing flag stays
			// unset, so the flip does not spread further.
			if (anshor [i].phase == true) {
				rndhor [i].color = Color.black;
				anshor [i].phase = false; //팔상태면 검은색으로 변경
			} else {
				rndhor [i].color = Color.yellow;
				anshor [i].phase = true;//비 팔상태면 노란색으로 변경, 색상 변화감지
			}
		}
		if (i < lenver) {
			if (ansver [i].phase == true) {
				rndver [i].color = Color.black;
				ansver [i].phase = false;
			} else {
				rndver [i].color = Color.yellow;
				ansver[i].phase=true;
			}
		}
	}
}
