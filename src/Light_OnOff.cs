using UnityEngine;

//Second Scene's Light Circuit Puzzle's Light button and target light bulb status value to put out only if correct in rgb values and if the light bulb was turned on...
public class Light_OnOff : MonoBehaviour {
	
	public bool Switch_R;//Light's status revealing bool values as well with button's observing values to make sure which really do what in other words.
	public bool Switch_G;
	public bool Switch_B;
	public bool Button_R;
	public bool Button_G;
	public bool Button_B;
	public GameObject Light_R;//Lights assigned to activate when certain condition is met and surfaces more lights the proper way to pass the stage...
	public GameObject Light_G;
	public GameObject Light_B;
	public GameObject Bulb;
	public float LightRange;
	public Light_Activation Act;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		// The Animator is taken from this object or a child.
		anim = GetComponentInChildren<Animator> ();
		Act = Bulb.GetComponent<Light_Activation> ();//Checks the attributed bulb's Act execution value with activated/deactivated value...
		// The starting Switch values set only the lights. The animator R, G and B parameters are
		// left as they are.
		if (Switch_R == true) {
			Light_R.SetActive (true);
		} else {
			Light_R.SetActive (false);
		}
		if (Switch_G == true) {
			Light_G.SetActive (true);
		} else {
			Light_G.SetActive (false);
		}
		if (Switch_B == true) {
			Light_B.SetActive (true);
		} else {
			Light_B.SetActive (false);
		}
		//on or off for only one switch console which each rgb console is about...
	}
	
	// Update is called once per frame
	void Update () {
		// Button flags act as one-shot requests. They are handled only while the bulb is active
		// and stay pending otherwise.
		if (Act.Active == true) {//Animates when the light bulb is activated and does shine...
			anim.SetBool("Active", true);
			// Only one button is handled per frame, in the order R, G, B. Each press flips the
			// switch, light and animator parameter together, then clears the request.
			if (Button_R == true) {
				if (Switch_R == true) {
					anim.SetBool("R",false);
					Light_R.SetActive (false);
					Switch_R = false;
					Button_R = false;
				} else {
					anim.SetBool("R",true);
					Light_R.SetActive (true);
					Switch_R = true;
					Button_R = false;
				}
			} else if (Button_G == true) {
				if (Switch_G == true) {
					anim.SetBool("G",false);
					Light_G.SetActive (false);
					Switch_G = false;
					Button_G = false;
				} else {
					anim.SetBool("G",true);
					Light_G.SetActive (true);
					Switch_G = true;
					Button_G = false;
				}
			} else if (Button_B == true) {
				if (Switch_B == true) {
					anim.SetBool("B",false);
					Light_B.SetActive (false);
					Switch_B = false;
					Button_B = false;
				} else {
					anim.SetBool("B",true);
					Light_B.SetActive (true);
					Switch_B = true;
					Button_B = false;
				}
			}
		} else if (Act.Active == false) {//If not... it will not be animated...
			// The colour lights keep their current state while the bulb is off. Only the Active
			// parameter changes.
			anim.SetBool ("Active", false);
		}
	} 
}
