using UnityEngine;

/// <summary>
/// A coloured box shows its colour only under the matching light and can pass the matching filter.
/// A black box breaks on contact with a filter, the ground or the player.
/// </summary>
public class Box_Filter : MonoBehaviour {
	private int Box_Color;//상자의 색깔 점수
	public bool red;//상자의 색이 빨간색일때
	public bool green;//상자의 색이 초록색일때
	public bool yellow;//상자의 색이 노란색일때
	public bool black;//상자의 색이 검은색일때
	public GameObject DeathTrigger;//상자의 색과 플레이어의 색이 맞지 않을경우 상자를 파괴, 다른 트리거 이용시 강제로 게임오버
	public GameObject Bulb;//전구. 전구의 빛에 따라 상자의 색 변화
	private Light_OnOff lit;
	private SpriteRenderer spr;//색 표현
	public GameObject explosion;//상자 대신 게임오버 체크용 상자 활성화
	// Use this for initialization
	void Start () {
		lit = Bulb.GetComponent<Light_OnOff> ();
		spr = GetComponent<SpriteRenderer> ();
		// The first ticked flag wins. With none ticked, Box_Color stays 0 and no filter matches.
		if (red)//상자의 컬러를 색깔별로 배정
			Box_Color = 1;
		else if (green)
			Box_Color = 2;
		else if (yellow)
			Box_Color = 3;
		else if (black)
			Box_Color = 4;

	}
	// Update is called once per frame
	void Update () {
		if (red) {//빨간 상자
			if (lit.Switch_R == true && lit.Switch_G == false) {//빨간 불빛만
				spr.color = new Color (255, 0, 0);//빨간색으로 보이게하고
			} else {//녹색 불빛이거나 불빛이 없을때
				spr.color = new Color (255, 255, 255);//흰색으로 보이게 함
			}
		}
		else if (green) {//녹색 상자
			if (lit.Switch_R == false && lit.Switch_G == true) {//녹색불빛만
				spr.color = new Color (0, 255, 0);//녹색으로 보이게 함
			} else {//빨간 불빛이거나 불빛이 없을때
				spr.color = new Color (255, 255, 255);//흰색으로 보이게 함함
			}
		}
		// Yellow is checked apart from red and green, so if it is also ticked its colour overrides
		// theirs.
		if (yellow) {//노란 상자
			if (lit.Switch_R == true && lit.Switch_G == true) {//빨간 불빛, 녹색 불빛이 둘다 켜졌을때
				spr.color = new Color (255, 255, 0);//노란색으로 보이게 함
			} else {
				spr.color = new Color (255, 255, 255);//흰색으로 보이게 함
			}
		}
	}
	void OnCollisionEnter2D(Collision2D col)//검은 상자
	{
		if (black == false) {//검은 상자가 아닐시
			// Filters are matched by object name, so renaming one in the scene stops boxes from
			// passing it.
			if(col.gameObject.name=="Filter (R)" && Box_Color == 1){
				// A trigger collider lets the box fall through; nothing here turns it back.
				GetComponent<BoxCollider2D>().isTrigger=true;//상자 대신 체크용 트리거가 생성
			}
			if (col.gameObject.name == "Filter (G)" && Box_Color == 2) {
				GetComponent<BoxCollider2D>().isTrigger=true;
			}
			if (col.gameObject.name == "Filter (Y)" && Box_Color == 3) {
				GetComponent<BoxCollider2D>().isTrigger=true;
			}
		} else if (black == true) {//검은 상자일경우
			if (col.gameObject.tag == "Filter" || col.gameObject.tag == "Ground"||col.gameObject.tag=="Player") {
				// Spawns the debris, then activates DeathTrigger and hides this box.
				GameObject EX = Instantiate (explosion, transform.position, Quaternion.identity)as GameObject;
				EX.SetActive (true);//플레이어 사망 시 보이는 파편 활성화
				DeathTrigger.SetActive (true);//죽었을때 카메라 이동. 고정 후 체크용 콜라이더(Player_StopOn 스크립트) 활성화
				gameObject.SetActive (false);
			}
		}
	}
}
