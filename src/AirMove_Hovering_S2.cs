/*
 * Carries the player left on a platform. A Player collision parents the player and sets move;
 * Update then hides suicide1, locks player input and translates the platform. Once x reaches
 * endpos, it shows suicide2, unlocks input and unparents the player.
 */
using UnityEngine;

public class AirMove_Hovering_S2 : MonoBehaviour {

    public GameObject suicide1;
    public GameObject suicide2;

    public GameObject player;

    public float distance;
    public float speed;

    bool move;

    Vector3 endpos;

    Player_TouchMovement playermove;

    // Use this for initialization
    void Start () {
        suicide1.SetActive(true);
        suicide2.SetActive(false);
        // endpos is start plus distance on x, and the stop test is x <= endpos.x, so leftward
        // travel needs a negative distance: -5 from x 10 stops near x 5.
        endpos = new Vector3(transform.position.x + distance, transform.position.y, transform.position.z);
        playermove = player.GetComponent<Player_TouchMovement>();
    }

    void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.tag == "Player")
        {
            player.transform.parent = transform;
            move = true;
        }
    }
    // Update is called once per frame
    void Update () {
	    if(move)
        {
            suicide1.SetActive(false);
            playermove.Movable = false;
            transform.Translate(Vector2.left * speed * Time.smoothDeltaTime);
        }
        if(transform.position.x <= endpos.x)
        {
            suicide2.SetActive(true);
            playermove.Movable = true;
            move = false;
            player.transform.parent = null;
        }
	}
}
