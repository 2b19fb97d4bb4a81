using UnityEngine;

//First Scene's Fade In with Animation
public class Camera_Fade_Spash : MonoBehaviour {
	
	public float timer;
	public float speed;
	Renderer rend;
	Color col;
	bool begin;
	bool fin;
	bool fin2;
	public Animator anim;
	
	// Use this for initialization
	void Awake () {
		rend = GetComponent<Renderer> ();
		rend.enabled = true;
		begin = false;
		fin = false;//Checking for the last animation...
		fin2 = false;
	}

	void Start () {
		col = rend.material.color;
		Invoke ("Timing", 2f);
		// The animation starts at 4 seconds and fin2 is set 1.5 seconds later, at 5.5 seconds.
		Invoke ("Action1", 4f);
	}

	void Timing () {
		begin = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (begin == true) {
			rend.material.color = col;
			timer -= Time.deltaTime;
			if (timer >= 0f) {
				col.a -= speed * Time.deltaTime;
			}
			else if (timer <= 0f) {
				timer = 0f;
				// The renderer is turned off rather than the object, so Update keeps running and
				// can still catch the touch.
				rend.enabled = false;
				fin = true;
			}
		}
		// Loading needs both the finished fade and the animation delay. Any touch after that loads
		// Main.
		if (fin && fin2) {
			if (Input.touchCount > 0) {
				Application.LoadLevel ("#Main");//After the scene fade-in-ed and animation done with player's touch trigger.
			}
		}
	}

	void Action1 () {
		anim.SetBool ("doing1", true);//Runs animation...
		Invoke ("Action2", 1.5f);
	}

	void Action2 () {
		fin2 = true;//Turns on second fin to execute trigger animation code...
	}

}
