using UnityEngine;

public class Safe_Open_S9 : MonoBehaviour {
	public GameObject aisle;
	public GameObject puzzle;

	void OnMouseDown(){
		puzzle.SetActive (true);
		aisle.SetActive (false);
	}
}
