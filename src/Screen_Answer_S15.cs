/*
 * Watches nine Screen_ChangeColor screens. While every one reports right, it hides the puzzle
 * scene, shows the hibernation object, swaps Bulb for Blue and disables box. The components are
 * cached in Start, in the order of the screen array.
 */
using UnityEngine;

public class Screen_Answer_S15 : MonoBehaviour {
	
	public GameObject[] screen;
	Screen_ChangeColor[] scr;
    public GameObject puzzleScene;
    public GameObject hibernation;
    public GameObject Bulb;
    public GameObject Blue;
    public BoxCollider2D box;

    bool correct;
	
	void Start ()
    {
		correct = false;
        scr = new Screen_ChangeColor[screen.Length];
		for(int i=0; i < screen.Length; i++)
        {
            scr[i] = (Screen_ChangeColor)screen[i].gameObject.GetComponent("Screen_ChangeColor");
        }
	}
	void Update ()
    {
        // Only indices 0 to 8 are read, so screen needs at least nine entries, and any extra ones
        // are ignored.
        if(scr[0].right == true && scr[1].right == true && scr[2].right == true && scr[3].right == true && scr[4].right == true && scr[5].right == true && scr[6].right == true && scr[7].right == true && scr[8].right == true)
        {
            correct = true;
        }
        else
        {
            correct = false;
        }

        if(correct == true)
        {
            puzzleScene.SetActive(false);
            hibernation.SetActive(true);
            Bulb.SetActive(false);
            Blue.SetActive(true);
            box.enabled = false;
        }
	}
}
