using UnityEngine;

//Second Scene's Light Circuit Puzzle's Lightbulb On/Off Function
public class Light_DeactiveOthers : MonoBehaviour {
	
	public GameObject[] Bulbs;//Light bulb Object spread out with tag in the game, will be checked with each statement one after another to make sure no more than 1 lights are on at the same time...
	public int newcheck;
	public int crtcheck = -1;

	void Update () {
		// crtcheck is an index into this array, so it relies on the bulbs coming back in the same
		// order each frame. Each bulb needs a Light_Activation.
		Bulbs = GameObject.FindGameObjectsWithTag ("LightBulb");//Gathering of all lightbulb objects
		for (int i = 0; i < Bulbs.Length; i++) {//Checking if light bulbs are set out and in 
			//... separate armies marked by increasing value from 0 to anything.
			if (crtcheck != i && Bulbs [i].GetComponent<Light_Activation> ().Active == true) {
				// Ends as the last active bulb other than the current one.
				newcheck = i;//Assigning it to the below function... at the end.
			}
		}

		//The parent code with all calculating codes will be directed from the first light bulb they can find as active.
		//This is directed to light bulb number 0 as an active item...
		if (crtcheck == -1) {//This statement is true at the beginning...
			// The first frame adopts newcheck, which is 0 if no bulb is lit, without switching
			// anything off.
			crtcheck = newcheck;
			//if a newcheck value is received, it will literally go off and not act upon the below statemetns, instead crtcheck function will be called instead...
		} else if (newcheck != crtcheck){
			// A newly lit bulb switches off the previous one, so at most one stays lit.
			Bulbs [crtcheck].GetComponent<Light_Activation> ().Active = false;
			crtcheck = newcheck;
		}
	} 
}
