/*
 * Places a square pause button in the top-left corner. Pausing stops game time, switches to the
 * paused layout, blocks the Player's touch movement and hides the button itself. PlayingUI_Restart
 * undoes this, though it does not bring basicHints back.
 */
using UnityEngine;

public class PlayingUI_Pause : MonoBehaviour {

    public RectTransform rect;
    public GameObject restart;
    public GameObject fade2;
    public GameObject lightbuttons;
    public GameObject menu;
    public GameObject question;
    public GameObject questionClose;
    public GameObject basicHints;

    private GameObject player;
    private Player_TouchMovement tch;
    private Animator anim;

    void Start () {
        rect.sizeDelta = new Vector2(Screen.width / 10, Screen.width / 10);
        rect.position = new Vector2(0, Screen.height - Screen.width / 10);

        // Needs an object tagged "Player" carrying a Player_TouchMovement when the scene starts.
        player = GameObject.FindGameObjectWithTag("Player");
        tch = player.GetComponent<Player_TouchMovement>();
    }
	
    public void Pausing() {

        Time.timeScale = 0;
        restart.SetActive(true);
        fade2.SetActive(true);
        lightbuttons.SetActive(false);
        tch.touchable = false;
        question.SetActive(false);
        questionClose.SetActive(false);
        basicHints.SetActive(false);
        menu.SetActive(true);
        // The restart button shown above sits in this same corner and turns this button back on.
        this.gameObject.SetActive(false);

    }

}
