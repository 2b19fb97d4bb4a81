/*
 * Plays the opening storyboard as a timed slideshow and then loads the "#Main" scene. Start
 * schedules ten Invoke calls 2.5 seconds apart, and each Action hides the previous frame and shows
 * the next, so rends needs at least nine entries (indexes 0 to 8).
 */
using UnityEngine;

//First Scene's Opening Scrolls
public class ScrollAnimation : MonoBehaviour {

	public GameObject[] rends;//Array for each storyboard frame...
	// Use this for initialization
	void Start () {
		// Frame 0 appears 2.5 s after Start, and every later step follows 2.5 s after the one
		// before it.
		Invoke ("Action1", 2.5f);
		Invoke ("Action2", 5f);
		Invoke ("Action3", 7.5f);
		Invoke ("Action4", 10f);
		Invoke ("Action5", 12.5f);
		Invoke ("Action6", 15f);
		Invoke ("Action7", 17.5f);
		Invoke ("Action8", 20f);
		Invoke ("Action9", 22.5f);
		Invoke ("Action10", 25f);
		//Alternation of storyboards with following codes
	}

	void Action1 () {
		rends [0].SetActive (true);
	}

	void Action2 () {
		rends [0].SetActive (false);
		rends [1].SetActive (true);
	}

	void Action3 () {
		rends [1].SetActive (false);
		rends [2].SetActive (true);
	}

	void Action4 () {
		rends [2].SetActive (false);
		rends [3].SetActive (true);
	}

	void Action5 () {
		rends [3].SetActive (false);
		rends [4].SetActive (true);
	}

	void Action6 () {
		rends [4].SetActive (false);
		rends [5].SetActive (true);
	}

	void Action7 () {
		rends [5].SetActive (false);
		rends [6].SetActive (true);
	}

	void Action8 () {
		rends [6].SetActive (false);
		rends [7].SetActive (true);
	}

	void Action9 () {
		rends [7].SetActive (false);
		rends [8].SetActive (true);
	}

	/// <summary>
	/// Frame 8, shown at 22.5 s, stays up for 2.5 s until this load at 25 s.
	/// </summary>
	void Action10 () {
		Application.LoadLevel ("#Main");
	}
}
