/*
 * Clicking a bulb flips its own Active flag and sets the linked bulb's flag to the same new value.
 * Each bulb's Update then copies its flag into its Animator's "Active" bool every frame.
 */
using UnityEngine;

public class Bulb_Connection : MonoBehaviour {
	public GameObject Connection;
	public bool Active;
	private Bulb_Connection Connect;
	private Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		Connect = Connection.GetComponent<Bulb_Connection> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("Active", Active);
	}
	void OnMouseDown()
	{
		if (Active == true) {
			Active = false;
			Connect.Active = false;
		} else {
			Active = true;
			Connect.Active = true;
		}
	}
}
