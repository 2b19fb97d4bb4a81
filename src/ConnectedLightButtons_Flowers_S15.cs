using UnityEngine;

public class ConnectedLightButtons_Flowers_S15 : MonoBehaviour {//전구를 클릭시 파란꽃
	public bool red;//전구의 색 체크
	public bool green;
	private ConnectedLightButtons_S15 con;
	// Use this for initialization
	void Start () {
		// The parent must carry ConnectedLightButtons_S15, and its lit array needs at least two
		// entries.
		con = transform.parent.gameObject.GetComponent<ConnectedLightButtons_S15> ();
	}
	void OnMouseDown()//스크린 전구 터치시
	{
		// Red clears the green switch directly on both lights and raises their red button flags;
		// green does the mirror. If both flags are ticked, red wins.
		if (red == true) {//빨간색 전구면 
			con.lit [0].GetComponent<ConnectedLight_OnOff> ().Switch_G = false;
			con.lit [1].GetComponent<ConnectedLight_OnOff> ().Switch_G = false;
			con.lit [0].GetComponent<ConnectedLight_OnOff> ().Button_R = true;
			con.lit [1].GetComponent<ConnectedLight_OnOff> ().Button_R = true;//빨간 전구 켬, 녹색 전구 끔
		} else if (green == true) {//녹색 전구일 경우
			con.lit [0].GetComponent<ConnectedLight_OnOff> ().Switch_R = false;
			con.lit [1].GetComponent<ConnectedLight_OnOff> ().Switch_R = false;
			con.lit [0].GetComponent<ConnectedLight_OnOff> ().Button_G = true;
			con.lit [1].GetComponent<ConnectedLight_OnOff> ().Button_G = true;//녹색 전구 켬, 빨간 전구 끔
		}
	}
}
