/*
 * Every frame, turns on this door's collider, all its Animators and rend only while the light's
 * red, green and blue switches are all on, and turns them all off otherwise.
 */
using UnityEngine;

public class DoorToSecret_Reveal_S17 : MonoBehaviour {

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
        // If any one of the three switches is off, the door closes again on the next frame.
        if (lit.Switch_R == true && lit.Switch_G == true && lit.Switch_B == true)
        {
            ci.enabled = true;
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
