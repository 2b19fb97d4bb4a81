/*
 * Each physics step, checks whether the number of red puzzle tiles equals the binary number
 * spelled by the answer tiles. On a match, it lights the red indicator, disables box and swaps the
 * puzzle view for the aisle.
 */
using UnityEngine;

public class Puzzle_S9_1 : MonoBehaviour {
	public GameObject[] puzzle;
	Puzzle_SetPhase_S9[] puz;
	int puzlen;

	public GameObject[] answer;
	Answer_PhaseChange_S9[] ans;
	int anslen;

	int puzcount;
	public bool clear;
	
	public GameObject answerLight;
	public GameObject answerLightRed;
	public BoxCollider2D box;

	bool doing;
	public GameObject aisle;
	public GameObject puzzle1;

	// Use this for initialization
	void Start () {
		doing = false;
		puzlen = puzzle.Length;
		anslen = answer.Length;
		puz = new Puzzle_SetPhase_S9[puzlen];
		ans = new Answer_PhaseChange_S9[anslen];

		for (int i = 0; i<puzlen; i++) {
			puz[i] = puzzle[i].GetComponent<Puzzle_SetPhase_S9>();
		}

		for (int i =0; i<anslen; i++) {
			ans[i] = answer[i].GetComponent<Answer_PhaseChange_S9>();
		}


	}
	
	// Update is called once per frame
	void FixedUpdate () {
		puzcount = 0;

		for (int i = 0; i < puzlen; i++) {
			if (puz [i].phase) {
				puzcount ++;
			}
		}

		int c = 0;

		for (int i = 0; i<anslen; i++) {
			if (ans [i].phase) {
				// The first answer is the most significant bit: with answers red, black, red, c =
				// 4 + 0 + 1 = 5, which matches five red puzzle tiles.
				c += powerOfTwo (anslen - i - 1);
			}
		}

		if (puzcount == c) {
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

			puzzle1.SetActive(false);
			aisle.SetActive(true);
			doing = false;
		}
	}

	/// <summary>
	/// Returns 2 to the power n by repeated doubling; n = 0 gives 1.
	/// </summary>
	int powerOfTwo(int n) {
		int ts = 1;
		for (int j = 0; j<n; j++) {
			ts = ts * 2;
		}
		return ts;
	}
}
