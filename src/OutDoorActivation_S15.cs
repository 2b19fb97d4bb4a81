/*
 * Every frame, enables this object's collider, the door animator and the door light only while
 * light1 shows blue alone (Switch_B on, R and G off), and disables them otherwise.
 */
using UnityEngine;

public class OutDoorActivation_S15 : MonoBehaviour {

    Collider2D door;
    public GameObject light1;
    public Animator ani;
    public SpriteRenderer doorlight;
    Light_OnOff lit1;


	void Start ()
    {
        door = gameObject.GetComponent<Collider2D>();
        lit1 = (Light_OnOff)light1.GetComponent("Light_OnOff");
	}
	
	void Update ()
    {
        if (lit1.Switch_G == false && lit1.Switch_R == false && lit1.Switch_B == true)
        {
            door.enabled = true;
            ani.enabled = true;
            doorlight.enabled = true;
        }
        else
        {
            door.enabled = false;
            ani.enabled = false;
            doorlight.enabled = false;
        }
	}
}
