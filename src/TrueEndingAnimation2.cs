using UnityEngine;

//True Ending's 2nd Scene Animation
public class TrueEndingAnimation2 : MonoBehaviour {

	public Animator bari;
	public Animator malque;
	public GameObject player;
	public SpriteRenderer rend1;
	public SpriteRenderer rend2;
	public SpriteRenderer rend3;
	public SpriteRenderer rend4;
	public SpriteRenderer rend5;
	Color col1;
	Color col2;
	Color col3;
	Color col4;
	Color col5;
	bool dis;

	// Use this for initialization
	void Start () {
		dis = false;
		col1 = rend1.color;
		col2 = rend2.color;
		col3 = rend3.color;
		col4 = rend4.color;
		col5 = rend5.color;//Storing values to be saved from any disappearance...
		// Timeline: Action1 at 4 seconds, then 7, 10, 11, 12, 14.3 and 17.3, and the scene load at
		// 29.3 seconds.
		Invoke ("Action1", 4f);
	}

	void Update () {
		//Genreally same as the above script...
		rend1.color = col1;
		rend2.color = col2;
		rend3.color = col3;
		rend4.color = col4;
		rend5.color = col5;
		if (dis == true) {
			// Alpha drops 0.2 per second, going from opaque to clear in 5 seconds, then 7 more
			// seconds pass before Action9.
			col1.a -= Time.deltaTime / 5f;
			col2.a -= Time.deltaTime / 5f;
			col3.a -= Time.deltaTime / 5f;
			col4.a -= Time.deltaTime / 5f;
			col5.a -= Time.deltaTime / 5f;
			//Gradually end black screen out...
		}
	}

	void Action1 () {
		bari.SetBool ("WakeUp", true);
		Invoke ("Action2", 3f);
	}

	void Action2 () {
		malque.SetBool ("Reveal", true);
		Invoke ("Action3", 3f);
	}

	void Action3 () {
		malque.SetBool ("Reveal", false);
		Invoke ("Action5", 1f);
	}
	
	void Action5 () {
		bari.SetBool ("doing1", true);
		Invoke ("Action6", 1f);
	}

	void Action6 () {
		bari.SetBool ("doing2", true);
		Invoke ("Action7", 2.3f);
	}

	void Action7 () {
		player.SetActive (false);
		Invoke ("Action8", 3f);
	}

	void Action8 () {
		dis = true;
		Invoke ("Action9", 12f);
	}

	void Action9 () {
		Application.LoadLevel ("#Scroll");//Load the ending scene!
	}
}
