/*
 * A click sets every listed Answer_PhaseChange_S9 back to phase false and black, the same state
 * those tiles take in Start.
 */
using UnityEngine;

public class ResetButton_S9 : MonoBehaviour {
	public GameObject[] answers;
	Answer_PhaseChange_S9[] ans;
	SpriteRenderer[] rnd;
	int len;

	// Use this for initialization
	void Start () {
		len = answers.Length;
		ans = new Answer_PhaseChange_S9[len];
		rnd = new SpriteRenderer[len];

		for (int i = 0; i<len; i++) {
			ans[i] = answers [i].GetComponent<Answer_PhaseChange_S9>();
		}
		for (int i = 0; i<len; i++) {
			rnd[i] = answers [i].GetComponent<SpriteRenderer>();
		}
	}

	void OnMouseDown(){
		for (int i =0; i<len; i++) {
			ans[i].phase = false;
			rnd[i].color = Color.black;
		}
	}
}
