/*
 * The puzzle is solved when each answer tile is red exactly where its two puzzle tiles puz[i] and
 * puz[i + anslen] differ, which is an XOR. On success, it lights the red indicator, disables box
 * and returns to the aisle.
 */
using UnityEngine;

public class Puzzle_S9_2 : MonoBehaviour {
	public GameObject[] puzzle;
	Puzzle_SetPhase_S9[] puz;
	int puzlen;
	
	public GameObject[] answer;
	Answer_PhaseChange_S9[] ans;
	int anslen;

	public bool clear;
	
	public GameObject answerLight;
	public GameObject answerLightRed;
	public BoxCollider2D box;

	bool doing;
	public GameObject aisle;
	public GameObject puzzle2;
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
		int count = 0;
		for (int i =0; i< anslen; i++) {
			// puzzle needs at least twice as many entries as answer. For example, if one puzzle
			// tile is red and its partner is black, answer i counts only when it is red.
			if(puz[i].phase == puz[i+anslen].phase && !ans[i].phase){
				count ++;
			}else if(puz[i].phase != puz[i+anslen].phase && ans[i].phase){
				count ++;
			}
		}
		
		if (count == anslen) {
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
			
			puzzle2.SetActive(false);
			aisle.SetActive(true);
			doing = false;
		}
	}
}
