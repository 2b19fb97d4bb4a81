using UnityEngine;

public class Player_BoxDeath_S13 : MonoBehaviour {//플레이어 게임오버 효과 스크립트
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnCollisionEnter2D(Collision2D col)//상자의 색과 플레이어의 색상이 다를때
	{
		// Any contact with a Filter-tagged object sets the shared static Death flag.
		if (col.gameObject.tag == "Filter") {
			Player_GameManager.Death = true;//플레이어의 Submit키 비활성화
		}
	}
}
