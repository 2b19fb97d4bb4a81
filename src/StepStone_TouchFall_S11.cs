/*
 * After the player touches the stone, waits timer seconds, hides it and disables its collider,
 * then restores both timer seconds later.
 */
using UnityEngine;

public class StepStone_TouchFall_S11 : MonoBehaviour {

	public float timer;
	private SpriteRenderer rend;
	private BoxCollider2D col;

	void Start () {
		rend = GetComponent <SpriteRenderer>();
		col = GetComponent <BoxCollider2D>();
	}

	/// <summary>
	/// Each touch schedules another Falling, so repeated touches queue extra cycles.
	/// </summary>
	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.tag == "Player") {
			Invoke ("Falling",timer);
		}
	}

	void Falling(){
		rend.enabled = false;
		col.enabled = false;
		Invoke ("Revealing",timer);
	}

	void Revealing(){
		rend.enabled = true;
		col.enabled = true;
	}
}
