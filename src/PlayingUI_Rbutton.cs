/*
 * Places the red light button on the bottom edge at seven tenths of the screen width and sets
 * Button_R on the light held in the inherited liting field.
 */
using UnityEngine;

public class PlayingUI_Rbutton : PlayingUI_LightButtons {
    public bool doing;
    public RectTransform rect;

    // Use this for initialization

    void Start() {
        rect.sizeDelta = new Vector2(Screen.width / 10, Screen.width / 10);
        rect.position = new Vector2(Screen.width * 7 / 10, 0);
    }

    public void RbuttonOn() {
       
            // doing records whether the button is held, so repeated On or Off calls set Button_R
            // only on a change; both directions set it to true.
            if (doing == false) {
                liting.Button_R = true;
            }
        doing = true;

    }
    public void RbuttonOff() {
        
            if (doing == true) {
                liting.Button_R = true;
            }
        doing = false;
    }
       

}
