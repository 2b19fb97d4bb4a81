/*
 * Destroys any Meteor-tagged object as it leaves this trigger.
 */
using UnityEngine;

public class Meteor_Destory_S12 : MonoBehaviour {

	void OnTriggerExit2D(Collider2D col){
		if (col.gameObject.tag == "Meteor") {
			Destroy(col.gameObject);
		}
	}
}
