using UnityEngine;

/// <summary>
/// Closes the puzzle and returns to the aisle.
/// </summary>
public class GoBackButton_Back_S9 : MonoBehaviour {
	public GameObject aisle;
	public GameObject puzzle;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		puzzle.SetActive (false);
		aisle.SetActive (true);
	}
}
