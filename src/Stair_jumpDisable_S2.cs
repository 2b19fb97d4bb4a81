/*
 * Sets the touching Player's JumpCount to 0 when contact with this stair begins and back to 1 when
 * it ends, looking up the component at each event.
 */
using UnityEngine;

public class Stair_jumpDisable_S2 : MonoBehaviour {

    Player_TouchMovement tch;

    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            tch = col.gameObject.GetComponent<Player_TouchMovement>();
            tch.JumpCount = 0;
        }
    }
    void OnCollisionExit2D(Collision2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            tch = col.gameObject.GetComponent<Player_TouchMovement>();
            tch.JumpCount = 1;
        }
    }
}
