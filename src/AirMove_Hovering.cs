/*
 * Moves a platform left once anything touches it, carrying the player as its child; when its
 * BoxCollider2D is turned off, it drops the player and destroys itself.
 */
using UnityEngine;

public class AirMove_Hovering : MonoBehaviour {

    public GameObject player;
    public float velocity;
    public bool move;
    Light_OnOff lit;

    void Start()
    {
        move = false;
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        // There is no tag check here, so any collision parents the player.
        player.transform.parent = transform;
        move = true;
    }
    void Update()
    {
        if (move == true)
        {
            transform.Translate(Vector2.left * velocity * Time.smoothDeltaTime);
            if (this.GetComponent<BoxCollider2D>().enabled == false)
            {
                player.transform.parent = null;
                Destroy(gameObject);
            }
        }
    }
}
