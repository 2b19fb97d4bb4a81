/*
 * Each frame, checks whether red1, red2 and red3 are all active in the hierarchy, and turns on the
 * door's child Animators, sprite and circle collider only while they are.
 */
using UnityEngine;

public class DoorToGarden_Reveal_S9 : MonoBehaviour {
	public SpriteRenderer rend;
	Animator[] ani;
	CircleCollider2D ci;

	public GameObject red1;
	public GameObject red2;
	public GameObject red3;

	// Use this for initialization
	void Start () {
		ani = gameObject.GetComponentsInChildren<Animator>();
		ci = gameObject.GetComponent<CircleCollider2D> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (red1.activeInHierarchy && red2.activeInHierarchy && red3.activeInHierarchy) {
			// rend and ci are changed inside this loop, so they are turned on only if at least one
			// Animator was found.
			foreach(Animator child in ani){
				child.enabled = true;
				rend.enabled = true;
				ci.enabled = true;
			}
		} else {
			ci.enabled = false;
			foreach(Animator child in ani){
				child.enabled = false;
				rend.enabled = false;
			}
		}
	}
}
