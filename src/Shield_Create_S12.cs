using UnityEngine;

public class Shield_Create_S12 : MonoBehaviour {//쉴드를 획득하는 스크립트
	public GameObject player_shield;//플레이어 쉴드
	public GameObject shieldCanvas;//쉴드 컨버스
	void OnCollisionEnter2D(Collision2D col)//플레이어가 획득하면
	{
		if (col.gameObject.tag == "Player") {//플레이어가 Player_ShieldMode 스크립트를 활성화
			// Disables the whole player object that touched the pickup; player_shield is a
			// separate object that takes over.
			col.gameObject.SetActive (false);//Player_Basic 스크립트 비활성화
			player_shield.SetActive (true);//Player_ShieldMode 스크립트 활성화
			shieldCanvas.SetActive (true);//쉴드 조작 캔버스 활성화
			// Removing the pickup makes this happen once.
			Destroy (gameObject);
		}
	}
}
