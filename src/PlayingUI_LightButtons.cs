/*
 * Each frame retags the parent of every LightBulb as "Activated Light" or "Light", based on its
 * Light_Activation.Active flag. It then points liting at the Light_OnOff of an object tagged
 * "Activated Light", and shows its own first child only while such an object exists. The rf, gf
 * and bf flags reveal the red, green and blue buttons; nothing here hides them again.
 */
using UnityEngine;

public class PlayingUI_LightButtons : MonoBehaviour {
    public GameObject lit;
    public Light_OnOff liting;
    private Light_DeactiveOthers deact;
    public GameObject[] Bulbs;

    public GameObject rb;
    public GameObject gb;
    public GameObject bb;
    public GameObject cancel;
    public bool rf;
    public bool gf;
    public bool bf;

    void Start() {

    }

    // Update is called once per frame
    void Update() {

        // The cancel object is revealed only together with the red button.
        if (rf == true) {
            rb.SetActive(true);
            cancel.SetActive(true);
        }

        if (gf == true) {
            gb.SetActive(true);
        }

        if (bf == true) {
            bb.SetActive(true);
        }


        // This search runs before the retagging below, so it sees the previous frame's tags and a
        // change of Active shows up here one frame later.
        lit = GameObject.FindGameObjectWithTag("Activated Light");
        Bulbs = GameObject.FindGameObjectsWithTag("LightBulb");

        for (int i = 0; i < Bulbs.Length; i++) {
            if (Bulbs[i].GetComponent<Light_Activation>().Active == true) {
                Bulbs[i].transform.parent.gameObject.tag = "Activated Light";
            }
            else if (Bulbs[i].GetComponent<Light_Activation>().Active == false){
                Bulbs[i].transform.parent.gameObject.tag = "Light";
            }
        }

        if (lit != null) {
            liting = lit.GetComponent<Light_OnOff>();
            transform.GetChild(0).gameObject.SetActive(true);
            
        }

        else {
            liting = null;
            transform.GetChild(0).gameObject.SetActive(false);
        }

    }
}
