/*
 * When the player touches this flower, it turns off the linked Light_Activation, shows the canvas,
 * sets the light buttons' bf flag, and removes itself.
 */
using UnityEngine;

public class BlueFlower_Get_S15 : MonoBehaviour {
	public GameObject canvas;
	public GameObject lightButtons;
	private PlayingUI_LightButtons lit;
	public Light_Activation lit2;
	// Use this for initialization
	void Start () {
		lit = lightButtons.GetComponent<PlayingUI_LightButtons>();	
	}
	void OnCollisionEnter2D(Collision2D col)//플레이어가 파란꽃을 획득하면
	{
		if (col.gameObject.tag == "Player") {
			lit2.Active = false;
			canvas.SetActive (true);
			lit.bf = true;
			Destroy (gameObject);
		}
	}
}
