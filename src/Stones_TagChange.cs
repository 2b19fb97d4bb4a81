/*
 * Tags the stone "Ground" when a CircleCollider2D hits it and "Wall" whenever any contact ends.
 */
using UnityEngine;

public class Stones_TagChange : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col){
		if (col.collider.GetType () == typeof(CircleCollider2D)) {
			gameObject.tag = "Ground";
		}
	}

	void OnCollisionExit2D(Collision2D col){
			gameObject.tag = "Wall";
	}
}
