/*
 * Times how long the beam stays on the player, fading blue and green from its colour, and sets
 * Death after 3 seconds.
 */
using UnityEngine;

public class Player_LaserHit : MonoBehaviour {

	public bool timer;
	public bool daily;
	public float countdown;
	public float startTime;
	private Renderer rend;
	private Color col;
	private Color oricol;
	
	void Start(){
		timer = false;
		startTime = Time.time;
		countdown = 0f;
		daily = true;
		rend = GetComponent<Renderer> ();
		col = rend.material.color;
		oricol = rend.material.color;
	}

	void Update(){
		// While daily is set startTime follows the clock, so countdown measures from when
		// Laser_Fire clears daily.
		if (daily)
			startTime = Time.time;
		if (timer) {
			rend.material.color = col;
			countdown = Time.time - startTime;
			col.b -= Time.fixedDeltaTime * 0.3f;
			col.g -= Time.fixedDeltaTime * 0.3f;
		} else {
			countdown = 0.0f;
			rend.material.color = oricol;
		}
		if (countdown >= 3) {
			Player_GameManager.Death = true;
		}
	}
}
