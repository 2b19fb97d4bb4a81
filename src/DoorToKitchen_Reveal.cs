/*
 * Every frame, turns on this door's collider, all its Animators and rend while the referenced
 * Light_Activation is Active, and turns them all off otherwise.
 */
using UnityEngine;

public class DoorToKitchen_Reveal : MonoBehaviour {

    public GameObject lighting;
    private Light_Activation lit;
    public SpriteRenderer rend;
    Animator[] ani;
    CircleCollider2D ci;

    void Start()
    {
        lit = lighting.GetComponent<Light_Activation>();
        ani = gameObject.GetComponentsInChildren<Animator>();
        ci = GetComponent<CircleCollider2D>();
    }
    void Update()
    {
        if (lit.Active == true)
        {
            ci.enabled = true;
            // GetComponentsInChildren also returns an Animator on this object itself, so a door
            // Animator here is switched together with those of its children.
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
