using UnityEngine;

//Second Scene's Warning UI Creator Function
public class Hint_Reveal : MonoBehaviour {

	public GameObject hint;

	// Use this for initialization
	void Start () {
	}

	void OnMouseDown () {
		// OnMouseDown needs a collider on this object. The hint stays shown until something
		// deactivates it.
		hint.SetActive (true);//When player clicks the link it shows the warning UI...
	}

}
