/*
 * While a touch is down, sets mirrorhit if a 3D physics ray from the mouse position hits anything;
 * with no touch it clears it.
 */
using UnityEngine;

public class Player_Mirrorhit_S10 : MonoBehaviour {

	private Player_TouchMovement tch;

	// Use this for initialization
	void Start () {
		tch = GetComponent <Player_TouchMovement> ();
	}

	void Update(){
		if (Input.touchCount > 0) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit rayHit;
			// If the ray hits nothing, mirrorhit keeps its last value.
			if (Physics.Raycast (ray, out rayHit, Mathf.Infinity)) {
				if (rayHit.collider)
					tch.mirrorhit = true;
				else
					tch.mirrorhit = false;
			}
		} else {
			tch.mirrorhit = false;
		}
	}
}
