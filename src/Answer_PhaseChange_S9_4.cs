/*
 * A clickable tile that flips its own phase on a click and then, on the next physics step, flips
 * every tile listed in Horizontal and Vertical. Each tile caches its neighbors' renderers and
 * scripts in Start, and it flips them directly through those references. A neighbor flipped this
 * way does not set its own changing flag, so one click never spreads past its own two lists.
 */
using UnityEngine;

public class Answer_PhaseChange_S9_4 : MonoBehaviour {
	public bool phase;
	SpriteRenderer rnd;
	/// <summary>
	/// Set by a click and cleared after the next FixedUpdate, so two clicks before that step still
	/// flip the neighbors only once.
	/// </summary>
	bool changing;

	public GameObject[] Horizontal;
	public GameObject[] Vertical;
	SpriteRenderer[] rndver;
	SpriteRenderer[] rndhor;

	Answer_PhaseChange_S9_4[] ansver;
	Answer_PhaseChange_S9_4[] anshor;

	int lenver;
	int lenhor;

	// Use this for initialization
	void Start () {
		rnd = gameObject.GetComponent<SpriteRenderer> ();
		lenver = Vertical.Length;
		lenhor = Horizontal.Length;

		rndver = new SpriteRenderer[lenver];
		rndhor = new SpriteRenderer[lenhor];
		
		ansver = new Answer_PhaseChange_S9_4[lenver];
		anshor = new Answer_PhaseChange_S9_4[lenhor];
		
		for (int i = 0; i<lenver; i++) {
			rndver[i] = Vertical[i].GetComponent<SpriteRenderer>();
		}
		
		for (int i = 0; i<lenhor; i++) {
			rndhor[i] = Horizontal[i].GetComponent<SpriteRenderer>();
		}
		
		for (int i =0; i<lenver; i++){
			ansver[i] = Vertical[i].GetComponent<Answer_PhaseChange_S9_4>();
		}
		
		for (int i=0; i<lenhor; i++){
			anshor[i] = Horizontal[i].GetComponent<Answer_PhaseChange_S9_4>();
		}

		// The inspector value of phase is kept here; only the color is set to match it.
		if (!phase) {
			rnd.color = Color.black;
		} else {
			rnd.color = Color.red;
		}
	}

	void OnMouseDown(){
		if (phase) {
			rnd.color = Color.black;
			phase = false;
		} else {
			rnd.color = Color.red;
			phase = true;
		}
		changing = true;
	}

	void FixedUpdate () {
		if (changing) {
			// Runs up to the longer list: with 2 horizontal and 3 vertical neighbors, i goes 0 to
			// 2, and ChangePhase skips Horizontal at i = 2.
			for (int i =0; i<lenhor || i<lenver; i++){
				ChangePhase(i);
			}
			changing = false;
		}
	}

	/// <summary>
	/// Index i flips Horizontal[i] and Vertical[i] where each list reaches that far.
	/// </summary>
	void ChangePhase(int i){
		if(i < lenhor){
			if(anshor[i].phase){
				rndhor[i].color = Color.black;
				anshor[i].phase = false;
			}else{
				rndhor[i].color = Color.red;
				anshor[i].phase = true;
			}
		}
		if(i < lenver){
			if(ansver[i].phase){
				rndver[i].color = Color.black;
				ansver[i].phase = false;
			}else{
				rndver[i].color = Color.red;
				ansver[i].phase = true;
			}
		}
	}
}
