/*
 * A pickup: when the Player collides with it, it sets rf on the PlayingUI_LightButtons component
 * of lightButtons and destroys itself.
 */
using UnityEngine;

public class RedFlower_Get_S5 : MonoBehaviour {

    public GameObject lightButtons;
    PlayingUI_LightButtons lit;

    void Start()
    {
        lit = lightButtons.GetComponent<PlayingUI_LightButtons>();
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if(col.gameObject.tag == "Player")
        {
            lit.rf = true;
            Destroy(gameObject);
        }
    }
}
