/*
 * Opens the outdoor exit while both linked Light_OnOff switches report Switch_R. The collider,
 * animator and door light are enabled then and disabled otherwise. The check runs every frame, so
 * switching a light off closes the exit again.
 */
using UnityEngine;

public class OutDoorActivation_S7 : MonoBehaviour {

	Collider2D door;

	public GameObject light1;
	public GameObject light2;
	public Animator ani;
	public SpriteRenderer doorlight;

	Light_OnOff lit1;
	Light_OnOff lit2;

	// Use this for initialization
	void Start () {
		door = gameObject.GetComponent<Collider2D> ();
		lit1 = light1.GetComponent<Light_OnOff> ();
		lit2 = light2.GetComponent<Light_OnOff> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (lit1.Switch_R && lit2.Switch_R) {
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
