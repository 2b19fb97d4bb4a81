/*
 * A clickable tile whose phase starts false and flips on each click, shown red when true and black
 * when false.
 */
using UnityEngine;

public class Answer_PhaseChange_S9 : MonoBehaviour {

	public bool phase;
	SpriteRenderer rnd;

	// Use this for initialization
	void Start () {
		phase = false;
		rnd = gameObject.GetComponent<SpriteRenderer> ();
		rnd.color = Color.black;
	}
	
	void OnMouseDown(){
		if (phase) {
			phase = false;
			rnd.color = Color.black;
		} else {
			phase = true;
			rnd.color = Color.red;
		}
	}
}
