using UnityEngine;

//Second Scene's Death Trigger from Pressurized Tube controls which are covered with glass and thus makes the tube pressurized for flow and movement of cubes.
public class DeathTrigger_Dead : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D col) {
		if (col.gameObject.tag == "Player") {//When player touches, this function will direct player to death...
			// Only sets the static flag. Player_GameManager acts on it.
			Player_GameManager.Death = true;
		}

	}
}
