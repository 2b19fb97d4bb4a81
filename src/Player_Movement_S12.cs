/*
 * Once GetBooster is set, arrow keys move the player sideways, flipping it to face the way it
 * moves, and up applies thrust, reversed under AntiGravity.
 */
using UnityEngine;

public class Player_Movement_S12 : MonoBehaviour {

	public bool GetBooster;
	public float Speed;
	public float Upboost;
	public bool AntiGravity;
	private Rigidbody2D body;
	private bool FacingRight = true;

	void Start () {
		body = this.gameObject.GetComponent<Rigidbody2D> ();
	}

	void FixedUpdate () {
		if (GetBooster) {
			if (Input.GetKey ("right")) {
				transform.Translate (Vector2.right * Speed * Time.deltaTime);
				if (!FacingRight) {
					Flip ();
				}
			}

			if (Input.GetKey ("left")) {
				transform.Translate (Vector2.left * Speed * Time.deltaTime);
				if (FacingRight) {
					Flip ();
				}
			}

			if (Input.GetKey ("up")) {
				
				if (!AntiGravity) {
					// The force is Upboost plus 9.81, so an Upboost of 5 pushes with 14.81; with
					// AntiGravity the same amount pushes down.
					body.AddForce (Vector2.up * (Upboost + 9.81f), ForceMode2D.Force);
				} else {
					body.AddForce (Vector2.down * (Upboost + 9.81f), ForceMode2D.Force);
				}
			}
		}
	}

	void Flip () {
		FacingRight = !FacingRight;
		Vector3 theScale = transform.localScale;
		// Negating x scale mirrors the object and its children.
		theScale.x *= -1;
		transform.localScale = theScale;
	}
}
