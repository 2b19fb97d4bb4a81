/*
 * A click shows the example object and hides the puzzle object.
 */
using UnityEngine;

public class Example_Reveal : MonoBehaviour {
	public GameObject example;
	public GameObject puzzle;

	void OnMouseDown(){
		example.SetActive(true);
		puzzle.SetActive (false);
	}
}
