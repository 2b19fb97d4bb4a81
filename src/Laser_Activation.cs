/*
 * Each mouse click toggles Active unless mini is set.
 */
using UnityEngine;

public class Laser_Activation : MonoBehaviour {

	public bool mini;
	public bool Active;

	void OnMouseDown() {
		if (!mini) {
			if (Active)
				Active = false;
			else if (!Active)
				Active = true;
		}
	}

}
