using UnityEngine;

/// <summary>
/// Mirrors the enabled state of the parent sprite every frame.
/// </summary>
public class Stair_RemoveTogether : MonoBehaviour {
	public GameObject mom;

	SpriteRenderer spr;
	SpriteRenderer spme;


	// Use this for initialization
	void Start () {
		spme = gameObject.GetComponent<SpriteRenderer> ();
		spr = mom.GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (!spr.enabled) {
			spme.enabled = false;
		} else {
			spme.enabled = true;
		}
	}
}
