/*
 * Plays a timed cutscene: Start schedules Action1 at 3 s, and each Action sets animator bools and
 * schedules the next, so Action4 starts a camera shake at 12 s and Action5 loads another scene at
 * 15 s.
 */
using UnityEngine;

public class Animation_S17 : MonoBehaviour {
    public Animator bari;
    public Animator malque;
    public Animator bulb;
    public GameObject cam;

    Vector3 tran;

    bool shaking;
    float shake = 1f;
    float shakeAmount = 0.7f;

    // Use this for initialization
    void Start () {
        shaking = false;
        Invoke("Action1", 3f);
	}
	
	// Update is called once per frame
	void Update () {
        if(shaking)
        {
            // shake drops from 1 by 0.7 per second, so the camera jitters within shakeAmount of
            // tran for about 1.4 s and then snaps back to tran.
            if (shake > 0)
            {
                cam.transform.localPosition = tran + Random.insideUnitSphere * shakeAmount;
                shake -= Time.deltaTime * 0.7f;
            }
            else
            {
                shake = 0f;
                cam.transform.localPosition = tran;
            }
        }
	}
    void Action1()
    {
        bari.SetBool("doing1", true);
        Invoke("Action2", 5f);
    }
    void Action2()
    {
        bulb.SetBool("doing1", true);
        Invoke("Action3", 1f);
    }
    void Action3()
    {
        bari.SetBool("doing2", true);
        malque.SetBool("Reveal", true);
        Invoke("Action4", 3f);
    }
    void Action4()
    {
        tran = cam.transform.localPosition;
        shaking = true;
        malque.SetBool("Reveal", false);
        Invoke("Action5", 3f);
    }
    void Action5()
    {
        Application.LoadLevel("#17.3");
    }
}
