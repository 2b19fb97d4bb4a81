/*
 * Places this B light button on screen and passes its presses to the inherited liting object. Its
 * size and position use the same numbers as the Bbutton rectangle Player_TouchMovement uses to
 * ignore touches.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayingUI_Bbutton : PlayingUI_LightButtons 
{
    public bool doing = false;

    public RectTransform rect;

    void Start()
    {
        rect.sizeDelta = new Vector2(Screen.width / 10, Screen.width / 10);
        rect.position = new Vector2(Screen.width *9 / 10, Screen.width * 2/ 10 );
    }

    public void BbuttonOn()
    {
        // The doing flag makes repeated On calls set Button_B only once until Off is called.
        if (!doing)
        {
            liting.Button_B = true;
        }

        doing = true;
    }

    public void BbuttonOff()
    {
        // Off writes Button_B only if an On came first.
        if (doing)
        {
            liting.Button_B = true;
        }

        doing = false;
    }
}
