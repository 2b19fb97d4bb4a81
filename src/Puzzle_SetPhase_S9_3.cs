/*
 * Splits puzzle into three rows of len / 3 tiles and gives each column a random code from 0 to 5.
 * SetColor paints each code as a red and black pattern, and Puzzle_S9_3 reads codes.
 */
using UnityEngine;

public class Puzzle_SetPhase_S9_3 : MonoBehaviour {
	public GameObject[] puzzle;
	SpriteRenderer[] rnd;
	int len;
	int arrlen;
	public int[] codes;


	// Use this for initialization
	void Start () {
		len = puzzle.Length;
		// This is integer division, so 10 tiles give 3 columns and the tenth tile is never
		// colored.
		arrlen  = len / 3;

		rnd = new SpriteRenderer [len];
		codes = new int[arrlen];

		for (int i = 0; i<len; i++) {
			rnd[i] = puzzle[i].GetComponent<SpriteRenderer>();
		}

		for (int i = 0; i<arrlen; i++) {
			codes[i] = Random.Range (0, 6);
		}

		for (int i = 0; i<arrlen; i++) {
			SetColor(i);
		}
	}

	void SetColor(int i){
		// Index i is the top row, i + arrlen the middle row and i + arrlen * 2 the bottom row; for
		// example, code 3 turns the top two red.
		switch (codes [i]) {
		case 0:
			rnd[i].color = Color.black;
			rnd[i+arrlen].color = Color.black;
			rnd[i + arrlen * 2].color = Color.black;
			break;
		case 1:
			rnd[i].color = Color.red;
			rnd[i+arrlen].color = Color.black;
			rnd[i + arrlen * 2].color = Color.black;
			break;
		case 2:
			rnd[i].color = Color.black;
			rnd[i+arrlen].color = Color.black;
			rnd[i + arrlen * 2].color = Color.red;
			break;
		case 3:
			rnd[i].color = Color.red;
			rnd[i+arrlen].color = Color.red;
			rnd[i + arrlen * 2].color = Color.black;
			break;
		case 4:
			rnd[i].color = Color.black;
			rnd[i+arrlen].color = Color.red;
			rnd[i + arrlen * 2].color = Color.red;
			break;
		case 5:
			rnd[i].color = Color.red;
			rnd[i+arrlen].color = Color.red;
			rnd[i + arrlen * 2].color = Color.red;
			break;
		}
	}
}
