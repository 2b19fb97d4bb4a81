/*
 * A stone that stays put while the player touches it and, starting 1 s after the player leaves,
 * eases back to its start position at a rate set by Speed.
 */
using UnityEngine;

public class Stones_Return : MonoBehaviour {
	Vector3 startPosition;
	Vector3 currentPosition;
	public float Speed;
	bool change;

	// Use this for initialization

	void Start () {
		change = false;
		startPosition = transform.position;
	}
	
	void OnCollisionEnter2D(Collision2D col){
		if (col.collider.tag == "Player") {
			change = true;
		}
	}

	void OnCollisionExit2D(Collision2D col){
		if (col.collider.tag == "Player") {
			Invoke("Returning", 1f);
		}
	}

	void Returning () {
		change = false;
	}
	void Update () {
		currentPosition = transform.position;
		if (!change) {
			// Compares distances from the world origin, not the points themselves, and stops
			// moving once they differ by 0.001 or less.
			if (Mathf.Abs(currentPosition.magnitude - startPosition.magnitude)>0.001f){
				transform.position = Vector3.Lerp(currentPosition, startPosition, Time.deltaTime * Speed);
			}

		}
	}
}
