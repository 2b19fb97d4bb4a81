/*
 * Each frame, when all three Laser_Fire rays last hit colliders tagged Center Laser, shows line,
 * destroys DeathTrigger and sets puzzle.
 */
using UnityEngine;

public class Laser_Contact : MonoBehaviour {

	public Laser_Fire l1;
	public Laser_Fire l2;
	public Laser_Fire l3;

	public LineRenderer line;
	public GameObject DeathTrigger;
	public bool puzzle;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// If any ray hit nothing, line keeps whatever state it had.
		if(l1.hit.collider && l2.hit.collider && l3.hit.collider){
			if (l1.hit.collider.gameObject.tag == "Center Laser" && 
				l2.hit.collider.gameObject.tag == "Center Laser" && 
				l3.hit.collider.gameObject.tag == "Center Laser") {
				line.enabled = true;
				Destroy (DeathTrigger);
				puzzle = true;
			}
			else
				line.enabled = false;
		}
	}

}
