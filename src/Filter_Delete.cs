using UnityEngine;

//Second Scene's Filter Destroyer for reflecting sunlight.
public class Filter_Delete : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D col) {
		// Destroys whatever enters this trigger. There is no tag check.
		Destroy (col.gameObject);
		//Deleting that ones for player to move freely...
	}
}
