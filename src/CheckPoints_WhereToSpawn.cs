using UnityEngine;

//After Dying, Respawn Function
public class CheckPoints_WhereToSpawn : MonoBehaviour {

	public GameObject player;
	public string respawnScene;
	Player_GameManager gmg;

	// Use this for initialization
	void Start () {
		gmg = player.GetComponent<Player_GameManager> ();//Assign to dying parameters.
	}

	/// <summary>
	/// Any collider entering sets the respawn scene, not only the player. The latest checkpoint
	/// touched wins.
	/// </summary>
	void OnTriggerEnter2D () {
		gmg.Respawn = respawnScene;//If the player touches this spawn they respawn from this area...
	}
}
