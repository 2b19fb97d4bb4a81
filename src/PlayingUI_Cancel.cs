/*
 * Places the Cancel button on screen and, when pressed, turns off liting's Act and retags its game
 * object Light.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayingUI_Cancel : PlayingUI_LightButtons 
{
    public RectTransform rect;

    private GameObject player;
    private Player_TouchMovement tch;

    void Start()
    {
        rect.sizeDelta = new Vector2(Screen.width / 10, Screen.width / 10);
        rect.position = new Vector2(Screen.width *9 / 10, 0);

        // Needs one object tagged Player with a Player_TouchMovement component, or the lookups
        // here fail.
        player = GameObject.FindGameObjectWithTag("Player");
        tch = player.GetComponent<Player_TouchMovement>();
    }

    public void Canceling()
    {
        liting.Act.Active = false;
        // The retag takes effect at once for any later lookup that searches by the Light tag.
        liting.gameObject.tag = "Light"; 
    }
}
