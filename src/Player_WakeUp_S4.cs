/*
 * Plays a wake-up sequence: WakeUp is set 5 s after Start, then Wakeup's own timers run Malque at
 * 13 s and NextScene at 16 s.
 */
using UnityEngine;

public class Player_WakeUp_S4 : MonoBehaviour {

    Animator anim;
    public Animator anim2;
    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
        Invoke("Wakeup", 5f);
    }
    void Wakeup()
    {
        anim.SetBool("WakeUp", true);
        Invoke("Malque", 8f);
        Invoke("NextScene", 11f);
    }
    void Malque()
    {
        anim2.SetBool("Reveal", true);
    }
    void NextScene()
    {
        Application.LoadLevel("#4");
    }
}
