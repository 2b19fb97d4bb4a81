/*
 * Both watches and resets a grid of Answer_PhaseChange_S9_4 tiles. Each physics step, it counts
 * red tiles; once all are red, it lights the red indicator, disables box and swaps puzzle4 for the
 * aisle. A click restores one fixed starting pattern.
 */
using UnityEngine;

public class ResetButton_S9_4 : MonoBehaviour {
	public bool clear;
	
	public GameObject[] Answers;
	Answer_PhaseChange_S9_4[] ans;
	SpriteRenderer[] rnd;
	int len;

	bool doing;

	public GameObject answerLight;
	public GameObject answerLightRed;
	public BoxCollider2D box;
	public GameObject aisle;
	public GameObject puzzle4;

	// Use this for initialization
	void Start () {
		len = Answers.Length;

		ans = new Answer_PhaseChange_S9_4[len];
		rnd = new SpriteRenderer[len];

		for (int i = 0; i < len; i++) {
			ans[i] = Answers[i].GetComponent<Answer_PhaseChange_S9_4>();
			rnd[i] = Answers[i].GetComponent<SpriteRenderer>();
		}
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		int count = 0;
		// Only phase is counted here; the tile colors play no part in the check.
		for (int i = 0; i<len; i++) {
			if(ans[i].phase){
				count ++;
			}
		}

		// With len = 0, the count 0 equals len, so an empty list counts as solved at once.
		if (count == len) {
			clear = true;
			doing = true;
		} else {
			clear = false;
			doing = false;
		}

		if(clear && doing) {
			answerLight.SetActive(false);
			answerLightRed.SetActive(true);
			box.enabled = false;
			
			puzzle4.SetActive(false);
			aisle.SetActive(true);
			doing = false;
		}
	}

	void OnMouseDown(){
		// Indexes up to 24 are used, so Answers needs at least 25 entries; these 11 become black,
		// and the 14 set below become red.
		ans [0].phase = false;
		ans [5].phase = false;
		ans [6].phase = false;
		ans [7].phase = false;
		ans [10].phase = false;
		ans [11].phase = false;
		ans [14].phase = false;
		ans [15].phase = false;
		ans [20].phase = false;
		ans [21].phase = false;
		ans [23].phase = false;
		
		rnd [0].color = Color.black;
		rnd [5].color = Color.black;
		rnd [6].color = Color.black;
		rnd [7].color = Color.black;
		rnd [10].color = Color.black;
		rnd [11].color = Color.black;
		rnd [14].color = Color.black;
		rnd [15].color = Color.black;
		rnd [20].color = Color.black;
		rnd [21].color = Color.black;
		rnd [23].color = Color.black;
		
		
		// phase is written directly and changing is never set, so a reset does not flip any
		// neighbors the way a click would.
		ans [1].phase = true;
		ans [2].phase = true;
		ans [3].phase = true;
		ans [4].phase = true;
		ans [8].phase = true;
		ans [9].phase = true;
		ans [12].phase = true;
		ans [13].phase = true;
		ans [16].phase = true;
		ans [17].phase = true;
		ans [18].phase = true;
		ans [19].phase = true;
		ans [22].phase = true;
		ans [24].phase = true;
		
		rnd [1].color = Color.red;
		rnd [2].color = Color.red;
		rnd [3].color = Color.red;
		rnd [4].color = Color.red;
		rnd [8].color = Color.red;
		rnd [9].color = Color.red;
		rnd [12].color = Color.red;
		rnd [13].color = Color.red;
		rnd [16].color = Color.red;
		rnd [17].color = Color.red;
		rnd [18].color = Color.red;
		rnd [19].color = Color.red;
		rnd [22].color = Color.red;
		rnd [24].color = Color.red;
	}
}
