/*
 * Plays a cutscene by setting Reveal and doing bools on six animators, and briefly swaps the bulb
 * object for the blue one.
 */
using UnityEngine;

/// <summary>
/// Timed cutscene: Action1 at 4 s, Action6 at 16 s, then three timers run off Action6. The scene
/// loads 6 s after Action7, at 22.7 s.
/// </summary>
public class HiberAnimation_S15_0 : MonoBehaviour {

    public Animator que;
    public Animator nukkim1;
    public Animator nukkim2;
    public Animator julim;
    public Animator bari;
    public Animator doublewalker;
    public GameObject bulb;
    public GameObject blue;

	
	void Start () 
	{
        
		// Each Action schedules the next, so changing one delay shifts every later step up to
		// Action6.
		Invoke("Action1", 4.0f);
	}
	void Action1()
	{
        que.SetBool("Reveal", true);
        Invoke("Action2", 3.0f);
    }
    void Action2()
    {
        nukkim1.SetBool("Reveal", true);
        Invoke("Action3", 1.0f);
    }
    void Action3()
    {
        doublewalker.SetBool("doing1", true);
        nukkim1.SetBool("Reveal", false);
        // Both reveals are cleared in the same frame that doublewalker starts doing1.
        que.SetBool("Reveal", false);
        Invoke("Action4", 2.0f);
    }
    void Action4()
    {
        nukkim2.SetBool("Reveal", true);
        Invoke("Action5", 3.0f);
    }
    void Action5()
    {
        julim.SetBool("Reveal", true);
        Invoke("Action6", 3.0f);
    }
    void Action6()
    {
        nukkim2.SetBool("Reveal", false);
        julim.SetBool("Reveal", false);
        doublewalker.SetBool("doing2", true);
        Invoke("Action7", 0.7f);
        // These timers all count from Action6, so Action8 runs at 17.5 s and Action9 at 19 s,
        // which leaves blue shown in place of the bulb for 1.5 s.
        Invoke("Action8", 1.5f);
        Invoke("Action9", 3.0f);
    }
    void Action7()
    {
        bari.SetBool("doing1", true);
        Invoke("SceneChange", 6f);
    }
    void Action8()
    {
        bulb.SetActive(false);
        blue.SetActive(true);
    }
    void Action9()
    {
        bulb.SetActive(true);
        blue.SetActive(false);
    }
    void SceneChange()
    {
        Application.LoadLevel("#15");
    }
}
