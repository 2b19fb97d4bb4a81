/*
 * Opens a split door while NormalLight's three switches equal the configured R, G and B. up rises
 * and down sinks by liftSpeed per second until each is past difference from its start height. Any
 * mismatch moves them back toward their start heights.
 */
using UnityEngine;

public class VerticalDoor_Open_S5 : MonoBehaviour {

    public bool R;
    public bool G;
    public bool B;
    public GameObject NormalLight;
    Light_OnOff lighting;

    public float liftSpeed;
    private float upposY;
    private float upcurrentposY;
    private float downposY;
    private float downcurrentposY;

    public float difference;

    public GameObject up;
    public GameObject down;

    void Start()
    {
        lighting = (Light_OnOff)NormalLight.GetComponent("Light_OnOff");

        upposY = up.transform.position.y;
        downposY = down.transform.position.y;
    }
    void Update()
    {
        upcurrentposY = up.transform.position.y;
        downcurrentposY = down.transform.position.y;

        if (lighting.Switch_R == R && lighting.Switch_G == G && lighting.Switch_B == B)
        {
            // The limit is checked before each step, so a half can pass it by up to one frame's
            // move: with start 0 and difference 2, up stops just above y 2.
            if (upcurrentposY <= (upposY + difference))
            {
                up.transform.Translate(Vector2.up * liftSpeed * Time.smoothDeltaTime);
            }
            if (downcurrentposY >= (downposY - difference))
            {
                down.transform.Translate(Vector2.down * liftSpeed * Time.smoothDeltaTime);
            }    
        }
        else
        {
            if (upcurrentposY > (upposY))
            {
                up.transform.Translate(Vector2.down * liftSpeed * Time.smoothDeltaTime);
            }
            if (downcurrentposY < (downposY))
            {
                down.transform.Translate(Vector2.up * liftSpeed * Time.smoothDeltaTime);
            }   
        }
    }
}
