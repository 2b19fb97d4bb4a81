/*
 * Every frame, turns on this door's collider, all its Animators and rend while the light's
 * Switch_R is on, and turns them all off otherwise.
 */
using UnityEngine;

public class DoorToBridge_Reveal_S5 : MonoBehaviour {

    public GameObject lighting;
    private Light_OnOff lit;
    public SpriteRenderer rend;
    Animator[] ani;
    CircleCollider2D ci;

    void Start()
    {
        lit = lighting.GetComponent<Light_OnOff>();
        ani = gameObject.GetComponentsInChildren<Animator>();
        ci = GetComponent<CircleCollider2D>();
    }
    void Update()
    {
        if (lit.Switch_R == true)
        {
            ci.enabled = true;
            // rend is switched inside the loop, so if no Animator is found it is never changed.
            foreach (Animator anim in ani)
            {
                anim.enabled = true;
                rend.enabled = true;
            }
        }
        else
        {
            ci.enabled = false;
            foreach (Animator anim in ani)
            {
                anim.enabled = false;
                rend.enabled = false;
            }
        }
    }
}
