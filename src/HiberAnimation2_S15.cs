/*
 * Drives a cutscene through animator bools on seven animators, then fades rend in by raising the
 * alpha of a cached colour.
 */
using UnityEngine;

/// <summary>
/// Timed cutscene chain: each Action schedules the next, so the order and delays form the timeline.
/// From start, Action10 runs at 14.6 s and the scene loads at 17.6 s.
/// </summary>
public class HiberAnimation2_S15 : MonoBehaviour {

	public Animator malque;
	public Animator malqin;
	public Animator maljul;
	public Animator malsalhae;
    public Animator bari;
    public Animator doublewalker;
    public Animator box;

    public SpriteRenderer rend;

    Color col;
	bool fade;

	void Start () 
	{
		fade = false;
		// col caches the starting colour, and Update writes it back every frame, so any other
		// change to rend.color is overwritten.
		col = rend.color;
		Invoke("Action1", 2.0f);
	}
	
	void Update () 
	{
		rend.color = col;
		
		if(fade)
		{
			// Alpha rises by 1 per second, so from 0 the sprite is opaque after 1 s, inside the 3
			// s left before SceneChange.
			col.a += Time.deltaTime;
		}
	}

	void Action1()
	{
		malque.SetBool("Reveal", true);
		Invoke("Action2", 2.0f);
	}
	void Action2()
	{
		maljul.SetBool("Reveal", true);
		Invoke("Action3", 2.0f);
	}
	void Action3()
	{
		malque.SetBool("Reveal", false);
		maljul.SetBool("Reveal", false);
		Invoke("Action4", 2.0f);
	}
	void Action4()
	{
		bari.SetBool("doing1", true);
		// bari's doing1 stays set for only 0.35 s before Action5 clears it.
		Invoke("Action5", 0.35f);
	}
	void Action5()
	{
		doublewalker.SetBool("doing1", true);
		bari.SetBool("doing1", false);
		Invoke("Action6", 2.0f);
	}
	void Action6()
	{
		malqin.SetBool("Reveal", true);
        Invoke("Action7", 2.0f);
    }
	void Action7()
	{
		malsalhae.SetBool("Reveal", true);
        Invoke("Action8", 2.0f);
    }
    void Action8()
    {
        malqin.SetBool("Reveal", false);
        malsalhae.SetBool("Reveal", false);
        box.SetBool("doing1", true);
        // Action8, Action9 and Action10 all fire within 0.25 s of each other.
        Invoke("Action9", 0.15f);
    }
    void Action9()
    {
        bari.SetBool("doing2", true);
        bari.SetBool("doing3", true);
        Invoke("Action10", 0.1f);
    }
	void Action10()
	{
        fade = true;
		Invoke("SceneChange", 3.0f);
    }
    void SceneChange()
    {
        Application.LoadLevel("#15.2");
    }
}
