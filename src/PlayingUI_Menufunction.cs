/*
 * Func turns on the PlayingUI_Menu on the same object, through the reference cached in Start.
 */
using UnityEngine;

public class PlayingUI_Menufunction : MonoBehaviour {

    PlayingUI_Menu men;

    void Start () {
        men = GetComponent<PlayingUI_Menu>();
    }
	
    public void Func() {
        men.enabled = true;
    }
}
