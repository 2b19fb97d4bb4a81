/*
 * Opens a split door once the bulb's Light_Activation is active: up rises and down sinks at speed
 * until each passes difference from its start height.
 */
using UnityEngine;

public class VerticalDoor_S2 : MonoBehaviour {

    public GameObject bulb;

    public float speed;
    public GameObject up;
    public GameObject down;
    private float upposY;
    private float downposY;
    private float upcurrentposY;
    private float downcurrentposY;

    public float difference;
    Light_Activation lit;
    bool dooropened;

    void Start()
    {
        lit = (Light_Activation)bulb.GetComponent("Light_Activation");
        upposY = up.transform.position.y;
        downposY = down.transform.position.y;
    }
    void Update()
    {
        upcurrentposY = up.transform.position.y;
        downcurrentposY = down.transform.position.y;

        if (lit.Active == true)
        {
            dooropened = true;
            if (upcurrentposY <= (upposY + difference))
            {
                up.transform.Translate(Vector2.up * speed * Time.smoothDeltaTime);
            }
            if (downcurrentposY >= (downposY - difference))
            {
                down.transform.Translate(Vector2.down * speed * Time.smoothDeltaTime);
            }
        }
        // dooropened latches on the first active frame and then forces lit.Active back to true
        // every frame, so the door stays open even if the light is switched off elsewhere.
        if(dooropened)
        {
            lit.Active = true;
        }
    }
}
