/*
 * A puzzle tile that picks a random phase at start and shows it as red or black.
 */
using UnityEngine;

public class Puzzle_SetPhase_S9 : MonoBehaviour {
	public bool phase;
	SpriteRenderer rnd;

	// Use this for initialization
	void Start () {
		// Integer Range(-10, 10) yields -10 to 9, so phase is true for 9 of the 20 values.
		if (Random.Range (-10, 10) > 0) {
			phase = true;
		} else {
			phase = false;
		}

		rnd = gameObject.GetComponent<SpriteRenderer> ();
		if (phase) {
			rnd.color = Color.red;
		} else {
			rnd.color = Color.black;
		}
	}
}
