/*
 * Rotates Cam about its z axis toward a target angle that grows as the player crosses this
 * trigger, and reverses gravity on meteors while they are inside it.
 */
using UnityEngine;

public class AntiGravityZone_S12 : MonoBehaviour {

	public GameObject Player;

	public Transform Cam;
	public float speed;

	public float degree;
	private Rigidbody2D met;
	// Use this for initialization
	void Start () {
		degree = 0f;
	}

	void OnTriggerEnter2D(Collider2D col){
		if (col.gameObject.tag == "Player") {
			// Entering and leaving each add 89.95, so one full crossing raises the target by 179.9
			// degrees.
			degree += 89.95f;
		}
		if (col.gameObject.tag == "Meteor") {
			met = col.GetComponent<Rigidbody2D>();
			met.gravityScale = -0.5f;
		}
	}

	void OnTriggerExit2D(Collider2D col){
		if (col.gameObject.tag == "Player") {
			degree += 89.95f;
		}
		if (col.gameObject.tag == "Meteor") {
			met = col.GetComponent<Rigidbody2D>();
			met.gravityScale = 0.5f;
		}
	}

	// Update is called once per frame
	void Update () {
		if (Cam.rotation.eulerAngles.z < degree) {
			Cam.Rotate(Vector3.forward * speed * Time.deltaTime);
		}
		// A 2 degree nudge carries z past 360 back near 0, and degree resets so the turning stops.
		if(Cam.rotation.eulerAngles.z > 358.0f) {
			Cam.Rotate(new Vector3(0f, 0f, 2.0f));
			degree = 0f;
		}
	}
}
