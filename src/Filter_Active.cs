using UnityEngine;

/// <summary>
/// Shows exactly one of the four filter objects, following the bulb: both switches give yellow, red
/// only gives red, green only gives green, neither gives the empty marker.
/// </summary>
public class Filter_Active : MonoBehaviour {
	public GameObject Filter_R;//빨간 필터
	public GameObject Filter_G;//녹색 필터
	public GameObject Filter_Y;//노랑 필터
	public GameObject Filter_Null;//필터 없음
	public GameObject Bulb;//전구
	private Light_OnOff lit;//전구 스크립트
	// Use this for initialization
	void Start () {
		lit = Bulb.GetComponent<Light_OnOff> ();
		// The empty marker shows until the first Update reads the bulb.
		Filter_R.SetActive (false);//빨간 필터 비활성화
		Filter_G.SetActive (false);//녹색 필터 비활성화
		Filter_Y.SetActive (false);//노란 필터 비활성화
		Filter_Null.SetActive (true);//필터가 없는 경우 표시 활성화
	}
	
	// Update is called once per frame
	void Update () {
		if (lit.Switch_R == true) {//전구가 빨간색일 때
			if (lit.Switch_G == true) {//전구가 녹색과 합쳐졌을때
				Filter_R.SetActive (false);//빨간 필터 비활성화
				Filter_G.SetActive (false);//녹색 필터 비활성화
				Filter_Y.SetActive (true);//노란 필터 활성화
				Filter_Null.SetActive (false);//필터가 없는 경우 표시 비활성화
			} else {//그냥 빨간색 필터에 비춰질 때
				Filter_R.SetActive (true);//빨간 필터 활성화
				Filter_G.SetActive (false);//녹색 필터 비활성화
				Filter_Y.SetActive (false);//노란 필터 비활성화
				Filter_Null.SetActive (false);//필터가 없는 경우 표시 비활성화
			}
		} else if (lit.Switch_G == true) {//그냥 전구가 꺼졌을때 전체적으로 위와 비슷함
			Filter_R.SetActive (false);
			Filter_G.SetActive (true);
			Filter_Y.SetActive (false);
			Filter_Null.SetActive (false);
		} else {
			Filter_R.SetActive (false);
			Filter_G.SetActive (false);
			Filter_Y.SetActive (false);
			Filter_Null.SetActive (true);
		}
	}
}
