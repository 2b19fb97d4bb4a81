/*
 * When the player touches this object, sets gf on the PlayingUI_LightButtons of lightButtons and
 * destroys the object.
 */
using UnityEngine;

public class GreenFlower_Get_S10 : MonoBehaviour {

	public GameObject lightButtons;
	private PlayingUI_LightButtons lit;

	// Use this for initialization
	void Start () {
		lit = lightButtons.GetComponent<PlayingUI_LightButtons>();
	}
	
	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.tag == "Player"){
			lit.gf = true;
			Destroy(gameObject);
		}
	}
}
