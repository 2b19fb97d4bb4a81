/*
 * Loads the scene named by Scene when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class Door_SceneChange : MonoBehaviour 
{
	public string Scene;
	
	void OnTriggerEnter2D (Collider2D col)
	{
		if(col.gameObject.tag == "Player")
		{
			Application.LoadLevel(Scene);
		}
	}
}
