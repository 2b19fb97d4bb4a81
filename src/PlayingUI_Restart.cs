/*
 * Places the restart button in the top-left corner, the same spot as the pause button. Restarting
 * undoes PlayingUI_Pause.Pausing: game time runs again, the play layout and touch movement return,
 * and this button hides while the pause button reappears.
 */
using UnityEngine;

public class PlayingUI_Restart : MonoBehaviour {

    public RectTransform rect;
    public GameObject pause;
    public GameObject menu;
    public GameObject fade2;
    public GameObject lightbuttons;
    public GameObject question;
    public GameObject questionClose;

    private GameObject player;
    private Player_TouchMovement tch;

    void Start () {
        rect.sizeDelta = new Vector2(Screen.width / 10, Screen.width / 10);
        rect.position = new Vector2(0, Screen.height - Screen.width / 10);

        // Needs an object tagged "Player" with a Player_TouchMovement at scene start.
        player = GameObject.FindGameObjectWithTag("Player");
        tch = player.GetComponent<Player_TouchMovement>();
    }

    public void Restarting() {
        Time.timeScale = 1f;
        pause.SetActive(true);
        menu.SetActive(false);
        fade2.SetActive(false);
        lightbuttons.SetActive(true);
        tch.touchable = true;
        question.SetActive(true);
        // Only the question button returns; the hints panel and its close button stay closed after
        // resuming.
        questionClose.SetActive(false);
        this.gameObject.SetActive(false);
    }
}
