using UnityEngine;

//Second Scene's Warning UI Closing Function
public class Hint_Hide : MonoBehaviour {

	void Update () {
		//If the player touches the screen it will be closed...
		if (Input.touchCount > 0) {
			// Only touch 0 counts. Lifting it anywhere on screen closes the hint.
			if(Input.GetTouch(0).phase == TouchPhase.Ended) {
				gameObject.SetActive(false);
			}
		}
	}

}
