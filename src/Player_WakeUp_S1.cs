/*
 * Sets WakeUp at 5 seconds, Reveal on anim2 at 9, and loads the scene named #1 at 13.
 */
using UnityEngine;

public class Player_WakeUp_S1 : MonoBehaviour {

	private Animator anim;
	public Animator anim2;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		Invoke("Wakeup",5);
	}

	void Wakeup(){
		anim.SetBool ("WakeUp",true);
		Invoke("Malcake", 4);
		Invoke("NextScene", 8);
	}

	void Malcake(){
		anim2.SetBool("Reveal",true);
	}

	void NextScene(){
		Application.LoadLevel ("#1");
	}
}
