using UnityEngine;

public class Monster : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Any collision, whatever the other object, sets the global death flag.
	/// </summary>
	void OnCollisionEnter2D(){
		Player_GameManager.Death = true;
	}
}
