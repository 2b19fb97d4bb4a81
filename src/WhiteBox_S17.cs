/*
 * Darkens its sprite while timer counts down and sets Player_GameManager.Death when the timer runs
 * out; once puzzle is set, the countdown stops and the sprite brightens.
 */
using UnityEngine;

public class WhiteBox_S17 : MonoBehaviour {

    public float timer;
    SpriteRenderer rend;
    Color col;

    public bool puzzle;
    // Use this for initialization
    void Start () {
        rend = GetComponent<SpriteRenderer>();
        col = rend.color;
    }
	
	// Update is called once per frame
	void Update () {
        rend.color = col;
        if(puzzle == false)
        {
            timer -= Time.deltaTime;
        }
        else if(puzzle == true)
        {
            col.r += Time.deltaTime / 5;
            col.g += Time.deltaTime / 5;
            col.b += Time.deltaTime / 5;
        }
        // While timer is at least 0, each channel falls by 1/45 per second, so a full channel
        // would reach 0 in 45 s; with puzzle set it also rises by 1/5, a net gain of 8/45 per
        // second.
        if(timer >= 0)
        {
            col.r -= Time.deltaTime / 45;
            col.g -= Time.deltaTime / 45;
            col.b -= Time.deltaTime / 45;
        }
        else if(timer <= 0)
        {
            timer = 0;
            Player_GameManager.Death = true;
        }
    }
}
