using UnityEngine;

public class Shield_ChangePhase_S12 : MonoBehaviour {//쉴드 방출색 변환 스크립트
	public bool R;//빨간색
	public bool G;//녹색
	public bool Button_R;//빨간색 버튼
	public bool Button_G;//녹색 버튼
	private SpriteRenderer rnd;
	private Meteor_Move_S12 met;
	// Use this for initialization
	void Start () {
		rnd = gameObject.GetComponent<SpriteRenderer> ();
	}

	// Update is called once per frame
	void Update () {
		// Each request toggles its colour once and is cleared. If both arrive in one frame, red is
		// handled now and green on the next frame.
		if (Button_R==true) {
			if (R == true) {
				R = false;
				Button_R = false;
			} else {
				R = true;
				Button_R = false;
			}
		} else if (Button_G==true) {
			if (G == true) {
				G = false;
				Button_G = false;
			} else {
				G = true;
				Button_G = false;
			}
		}
		ChangeColor ();
	}
	void ChangeColor()
	{
		if (R == true && G == true) {//둘다 켜줬을때
			rnd.color = Color.yellow;
		}
		else if (R==true && G==false) {//빨간색만
			rnd.color = Color.red;
		}
		else if (R==false&&G==true) {//녹색만
			rnd.color = Color.green;
		}
		else {//둘 다 꺼졌을때
			rnd.color = Color.black;
		}
	}
	void OnTriggerEnter2D(Collider2D col)//운석일 경우, 운색의 색깔에따라 에너지볼이 파괴됨
	{
		if (col.gameObject.tag == "Meteor") {
			met = col.gameObject.GetComponent<Meteor_Move_S12> ();
			// A meteor is destroyed only when both of its flags equal the shield's, so a black
			// shield stops only black meteors.
			if (met.R == R && met.G == G) {
				Destroy (col.gameObject);
			}
		}
	}
}
