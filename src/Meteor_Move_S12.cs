/*
 * Gives each meteor a random colour type plus a random impulse push and spin at start, then
 * destroys it on hitting Ground or sets Death on touching the player.
 */
using UnityEngine;

public class Meteor_Move_S12 : MonoBehaviour {

	private Rigidbody2D body;
	private SpriteRenderer rnd;

	public int xmax;
	public int ymax;//range of move
	public int tmax;//range of rotate
	private int type;
	public bool R;
	public bool G;
	// Use this for initialization
	void Start () {
		// The integer overload excludes the upper bound, so type is 0, 1 or 2.
		type = Random.Range(0, 3);
		body = gameObject.GetComponent<Rigidbody2D>();
		rnd = gameObject.GetComponent<SpriteRenderer>();
		switch(type){
			case 0:
				R = true;
				G = false;
				break;
			case 1:
				R = false;
				G = true;
				break;
			case 2:
				R = true;
				G = true;
				break;
		}
		SetColor ();
		// Integer Random.Range excludes the top, so with xmax 5 the x impulse is -5 to 4.
		body.AddForce (new Vector2(Random.Range(-xmax, xmax), Random.Range(-ymax, ymax)),ForceMode2D.Impulse);
		body.AddTorque (Random.Range(-tmax,tmax),ForceMode2D.Impulse);
	}

	void SetColor(){
		if (R && G)
			rnd.color = Color.yellow;
		else if (R && !G)
			rnd.color = Color.red;
		else if (!R && G)
			rnd.color = Color.green;
		else
			rnd.color = Color.black;
	}

	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.tag == "Ground") {
			Destroy (gameObject);
		} else if (col.gameObject.tag == "Player") {
			Player_GameManager.Death = true;
		}
	}
}
