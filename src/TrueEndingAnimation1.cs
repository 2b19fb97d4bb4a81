using UnityEngine;

//True Ending's 1st Scene Animation
public class TrueEndingAnimation1 : MonoBehaviour {

	public Animator bari;
	public Animator bulb;
	public SpriteRenderer rend;
	Color col;
	bool lum;

	// Use this for initialization
	void Start () {
		lum = false;
		col = rend.color;//Saving it against any disappearance...
		// Timeline: Action1 at 5 seconds, then 9, 13, 17, 18 and 18.8, and the scene change at
		// 22.8 seconds.
		Invoke ("Action1", 5f);
	}

	void Update () {
		// The colour is rewritten every frame from col. Alpha rises 0.5 per second, so it goes
		// from clear to opaque in 2 seconds.
		rend.color = col;
		if (lum == true) {
			col.a += Time.deltaTime / 2f;//Gradually change the parameters to expose the special images like highlight or etc...
		}
	}

	void Action1 () {
		//Actions when Bari has revived...
		bari.SetBool ("doing1", true);
		Invoke ("Action2", 4f);
	}

	void Action2 () {
		bari.SetBool ("doing1", false);
		Invoke ("Action3", 4f);
	}
	
	void Action3 () {
		bari.SetBool ("doing2", true);
		Invoke ("Action4", 4f);
	}

	void Action4 () {
		bari.SetBool ("doing3", true);
		Invoke ("Action5", 1f);
	}

	void Action5 () {
		bulb.SetBool ("doing1", true);
		Invoke ("Action6", 0.8f);
	}

	void Action6 () {
		lum = true;//Mkaing the screen gradually bright...
		Invoke ("SceneChange", 4f);
	}

	void SceneChange () {
		//Load the next animation scene
		Application.LoadLevel ("#True2");
	}
}
