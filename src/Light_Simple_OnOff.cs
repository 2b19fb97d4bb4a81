using UnityEngine;

//Second Scene's Light Circuit Puzzle's Lightbulb Object On/Off Function
public class Light_Simple_OnOff : MonoBehaviour {
	
	public GameObject Light;
	public GameObject Bulb;
	private Light_Activation Act;
	// Use this for initialization
	void Start () {
		Act = Bulb.GetComponent<Light_Activation> ();//Checks the attributed bulb's Act execution value with activated/deactivated value...
	}
	
	// Update is called once per frame
	void Update () {
		// Copies the bulb's Active flag onto Light every frame, so anything else that toggles
		// Light is overridden.
		if (Act.Active == true) {
			Light.SetActive (true);
		} else {
			Light.SetActive (false);
		}
	}
}
