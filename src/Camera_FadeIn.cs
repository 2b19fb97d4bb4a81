using UnityEngine;

//First Scene's Camera Fade-in
public class Camera_FadeIn : MonoBehaviour {
	
	/// <summary>
	/// Seconds the fade runs once it begins; alpha drops by speed per second until this reaches
	/// zero.
	/// </summary>
	public float timer;
	public float speed;
	Renderer rend;
	Color col;
	public GameObject player;
	Player_TouchMovement tch;
	public bool begin;
	
	// Use this for initialization
	void Awake () {
		rend = GetComponent<Renderer> ();
		rend.enabled = true;
		begin = false;
	}

	void Start () {
		col = rend.material.color;
		player = GameObject.FindGameObjectWithTag ("Player");
		tch = player.GetComponent<Player_TouchMovement> ();//To reactivate player's mobility once the fade is over
		Invoke ("Timing", 2f);//Bringing this into effect since the screen had become visible
	}

	void Timing () {
		begin = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (begin == true) {
			// The material gets the previous frame's colour before alpha is lowered, so the shown
			// alpha trails col by one frame.
			rend.material.color = col;
			timer -= Time.deltaTime;
			if (timer >= 0f) {//Gradually changes the colour of the screen into less dark
				col.a -= speed * Time.deltaTime;
			}
			else if (timer <= 0f) {//To stop this phenomenon
				timer = 0f;
				// Player touch stays off until the fade ends. Deactivating this object also stops
				// any further Update calls.
				tch.touchable = true;
				gameObject.SetActive (false);
			}
		}
	}
}
