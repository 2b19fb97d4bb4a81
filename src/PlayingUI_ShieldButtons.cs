using UnityEngine;

public class PlayingUI_ShieldButtons : MonoBehaviour {//방향키, 부스터, 색상버튼2개
	public RectTransform rect1;//빨간색 버튼
	public RectTransform rect2;//녹색 버튼
	public RectTransform rect3;//방향키
	// Use this for initialization
	void Start () {
		// These sizes and positions mirror the touch rects in Player_ShieldMode.Start. Change both
		// together, or taps will miss the drawn buttons.
		rect1.sizeDelta = new Vector2 (Screen.width/8, Screen.width/8);//빨간색 버튼
		rect1.position = new Vector2 (Screen.width*6/8, 0);//빨간색 버튼
		rect2.sizeDelta = new Vector2 (Screen.width/8, Screen.width/8);//녹색 버튼
		rect2.position = new Vector2 (Screen.width*7/8, Screen.width/8);//녹색 버튼
		rect3.sizeDelta = new Vector2 (Screen.width/8, Screen.width/8);//방향키
		rect3.position = new Vector2 (Screen.width*7/8, 0);//방향키
	}
}
