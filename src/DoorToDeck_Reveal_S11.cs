/*
 * Shows the door sprite, its child animations and its collider only while the G switch of the
 * Light_OnOff on lighting is on, rechecked every frame.
 */
using UnityEngine;

public class DoorToDeck_Reveal_S11 : MonoBehaviour {

	public GameObject lighting;
	private Light_OnOff lit;
	public SpriteRenderer rend;

	private Animator[] ani;
	private CircleCollider2D ci;

	void Start () {
		lit = lighting.GetComponent<Light_OnOff>();
		ani = gameObject.GetComponentsInChildren<Animator> ();
		ci = GetComponent <CircleCollider2D>();
	}

	void Update () {
		if (lit.Switch_G) {
			ci.enabled = true;
			// rend is toggled inside the loop, so with no child Animators it keeps its last state.
			foreach (Animator c in ani) {
				c.enabled = true;
				rend.enabled = true;
			}
		} else {
			ci.enabled = false;
			foreach (Animator c in ani) {
				c.enabled = false;
				rend.enabled = false;
			}
		}
	}
}
