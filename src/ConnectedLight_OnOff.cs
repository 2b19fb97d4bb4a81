/*
 * Toggles a red and a green switch from one-shot button flags, but only while MyBulb's
 * Bulb_Connection is active, and copies both switches into the animator each frame.
 */
using UnityEngine;

public class ConnectedLight_OnOff : MonoBehaviour {

	public GameObject MyBulb;
	public bool Switch_R;
	public bool Switch_G;
	public bool Button_R;
	public bool Button_G;
	private Bulb_Connection cnt;
	public Animator anim;

	void Start () {
		cnt = (Bulb_Connection) MyBulb.GetComponent("Bulb_Connection");
	}
	void Update () {
	
		// The animator is set before the toggle below, so a change shows one frame later.
		anim.SetBool("Red", Switch_R);
		anim.SetBool("Green", Switch_G);

		if(cnt.Active == true)
		{
			// Each button flag is cleared when it is handled; if both are set, red goes first and
			// green waits for a later frame.
			if(Button_R == true)
			{
                if (Switch_R == true)
                {
                    Switch_R = false;
                    Button_R = false;
                }
                else
                {
                    Switch_R = true;
                    Button_R = false;
                }
                      				
			}
			else if(Button_G == true)
			{
                if (Switch_G == true)
                {
                    Switch_G = false;
                    Button_G = false;
                }
                else
                {
                    Switch_G = true;
                    Button_G = false;
                }
            }
        }
	}

}
