/*
 * Clicking this object swaps main for the mini view, turns off touch movement and sets mini on
 * every laser and mirror so their clicks are ignored; a touch that begins once minimap is on swaps
 * everything back.
 */
using UnityEngine;

public class Map_MiniMap_S10 : MonoBehaviour {

	public GameObject main;
	public GameObject mini;
	public GameObject player;
	private Player_TouchMovement tch;
	public GameObject[] lasers;
	public GameObject[] mirrors;
	public Mirror_Rotate_S10[] mir;
	public Laser_Activation[] las;
	private bool minimap;

	void Start(){
		minimap = false;
		tch = player.GetComponent<Player_TouchMovement> ();
		// las and mir must already be at least as long as lasers and mirrors; Start only fills
		// them.
		for (int i=0; i<lasers.Length; i++) {
			las[i] = lasers[i].GetComponent<Laser_Activation>();
		}
		for (int i=0; i<mirrors.Length; i++) {
			mir[i] = mirrors[i].GetComponent<Mirror_Rotate_S10>();
		}
	}

	void Update(){
		if (minimap) {
			if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began) {
				for (int i = 0; i < lasers.Length; i++) {
					las [i].mini = false;
				}
				for (int i = 0; i < mirrors.Length; i++) {
					mir [i].mini = false;
				}
				main.SetActive (true);
				mini.SetActive(false);
				tch.enabled = true;
				minimap = false;
			}
		}
	}

	void OnMouseDown() {
		tch.enabled = false;
		for (int i=0; i<lasers.Length; i++) {
			las[i].mini = true;
		}
		for (int i=0; i<mirrors.Length; i++) {
			mir[i].mini = true;
		}
		main.SetActive (false);
		mini.SetActive(true);
		// minimap turns on only after 0.5 seconds, so touches that begin before then do not close
		// the map.
		Invoke ("True", 0.5f);
	}

	void True(){
		minimap = true;
	}

}
