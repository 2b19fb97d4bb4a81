/*
 * Places this G light button on screen and passes its presses to the inherited liting object,
 * matching Player_TouchMovement's Gbutton rectangle.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayingUI_Gbutton : PlayingUI_LightButtons 
{
    public bool doing = false;

    public RectTransform rect;

    void Start()
    {
        rect.sizeDelta = new Vector2(Screen.width / 10, Screen.width / 10);
        rect.position = new Vector2(Screen.width *8 / 10, Screen.width / 10);
    }

    public void GbuttonOn()
    {
        // The doing flag stops repeated On calls from setting Button_G again before Off runs.
        if (!doing)
        {
            liting.Button_G = true;
        }

        doing = true;
    }

    public void GbuttonOff()
    {
        if (doing)
        {
            liting.Button_G = true;
        }

        doing = false;
    }
}
