/*
 * Enter becomes true when Shield enters, and any collider leaving resets it.
 */
using UnityEngine;

public class Trigger_On : MonoBehaviour {

	public bool Enter;

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.name == "Shield")
		{
			Enter = true;
		}
	}
	void OnTriggerExit2D(Collider2D col)
	{
		Enter = false;
	}
}
