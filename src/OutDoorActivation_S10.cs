/*
 * Enables the door collider, its animator and doorlight only while G is on and R and B are both
 * off, checked every frame.
 */
using UnityEngine;

public class OutDoorActivation_S10 : MonoBehaviour {

	private Collider2D door;
	public GameObject light1;
	public Animator ani;
	public SpriteRenderer doorlight;

	private Light_OnOff lit1;

	// Use this for initialization
	void Start () {
		door = gameObject.GetComponent<Collider2D> ();
		lit1 = light1.GetComponent<Light_OnOff>();
	}
	
	// Update is called once per frame
	void Update () {
		if (lit1.Switch_G && !lit1.Switch_R && !lit1.Switch_B) {
			door.enabled = true;
			ani.enabled = true;
			doorlight.enabled = true;
		} else {
			door.enabled = false;
			ani.enabled = false;
			doorlight.enabled = false;
		}
	}
}
