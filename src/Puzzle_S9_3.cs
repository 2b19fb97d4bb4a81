/*
 * Each physics step, compares the random column codes of Puzzle_SetPhase_S9_3 with a two-row
 * answer grid. When every column matches, it sets the answer light's Button_R once.
 */
using UnityEngine;

public class Puzzle_S9_3 : MonoBehaviour {
	public GameObject puzzle;
	Puzzle_SetPhase_S9_3 puz;

	public GameObject[] answer;
	Answer_PhaseChange_S9[] ans;
	int anslen;
	int arrlen;

	public bool clear;
	Light_OnOff lit;
	
	public GameObject answerLight;

	bool doing;


	// Use this for initialization
	void Start () {
		doing = false;
		lit = answerLight.GetComponent<Light_OnOff> ();
		puz = puzzle.GetComponent<Puzzle_SetPhase_S9_3> ();
		anslen = answer.Length;
		// answer is read as two rows, with ans[i] on top and ans[i + arrlen] below, so 8 answers
		// give 4 columns.
		arrlen = anslen / 2;
		ans = new Answer_PhaseChange_S9[anslen];
		
		for (int i =0; i<anslen; i++) {
			ans[i] = answer[i].GetComponent<Answer_PhaseChange_S9>();
		}
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		int t = 0;

		for (int i =0; i< arrlen; i++) {
			// The answer code each puzzle code needs: 0 needs 0, 1 and 2 need 3, 3 needs 2, 4
			// needs 1, and 5 needs 0.
			switch(puz.codes[i]){
			case 0:
				if(GetCode(i) == 0){
					t++;
				}
				break;
			case 1:
				if(GetCode(i) == 3){
					t++;
				}
				break;
			case 2:
				if(GetCode(i) == 3){
					t++;
				}
				break;
			case 3:
				if(GetCode(i) == 2){
					t++;
				}
				break;
			case 4:
				if(GetCode(i) == 1){
					t++;
				}
				break;
			case 5:
				if(GetCode(i) == 0){
					t++;
				}
				break;
			}
		}

		if (t == arrlen) {
			// doing becomes true only when the previous step was unsolved, so a board that stays
			// solved does not set Button_R again.
			doing = !clear;
			clear = true;
		} else {
			clear = false;
			doing = false;
		}
		
		if(clear && doing) {
			// R is pressed once, on the step the board becomes solved.
			lit.Button_R = true;
			doing = false;
		}
	}
	int GetCode(int i){
		// The top tile adds 1 and the bottom tile adds 2: top red alone gives 1, bottom red alone
		// gives 2, and both red give 3.
		if (!ans [i].phase && !ans [i + arrlen].phase) {
			return 0;
		} else if (ans [i].phase && !ans [i + arrlen].phase) {
			return 1;
		} else if (!ans [i].phase && ans [i + arrlen].phase) {
			return 2;
		} else
			return 3;
	}
}
