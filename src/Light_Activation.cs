using UnityEngine;

//Second Scene's Light Circuit Puzzle's Lightbulb On/Off Function
public class Light_Activation : MonoBehaviour {
	
	public bool Active;//Light's gives out a bool revelation that the player switched the light on/off...

	/// <summary>
	/// Each click or tap on this collider flips Active. Light_DeactiveOthers may clear it again.
	/// </summary>
	void OnMouseDown () {
		if (Active == true) {
			Active = false;
		} else {
			Active = true;
		}
	}

}
