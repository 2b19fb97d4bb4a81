/*
 * Checks seven lights against fixed switch mixes and latches one flag for each match; when all
 * seven are set, it tells box to brighten and schedules the final scene.
 */
using UnityEngine;

public class LastPuzzle_S17 : MonoBehaviour {

    public Light_OnOff red;
    public Light_OnOff green;
    public Light_OnOff blue;
    public Light_OnOff yellow;
    public Light_OnOff purple;
    public Light_OnOff cyan;
    public Light_OnOff white;

    public WhiteBox_S17 box;

    public bool puzzle1;
    public bool puzzle2;
    public bool puzzle3;
    public bool puzzle4;
    public bool puzzle5;
    public bool puzzle6;
    public bool puzzle7;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	    // Each match needs an exact R, G, B pattern: red is R only, yellow R and G, purple R and
	    // B, cyan G and B, and white all three.
	    if(red.Switch_R == true && red.Switch_G == false && red.Switch_B == false)
        {
            // Flags are only ever set here and never cleared, so a light can be changed after it
            // has matched.
            puzzle1 = true;
        }
        if (green.Switch_R == false && green.Switch_G == true && green.Switch_B == false)
        {
            puzzle2 = true;
        }
        if (blue.Switch_R == false && blue.Switch_G == false && blue.Switch_B == true)
        {
            puzzle3 = true;
        }
        if (yellow.Switch_R == true && yellow.Switch_G == true && yellow.Switch_B == false)
        {
            puzzle4 = true;
        }
        if (purple.Switch_R == true && purple.Switch_G == false && purple.Switch_B == true)
        {
            puzzle5 = true;
        }
        if (cyan.Switch_R == false && cyan.Switch_G == true && cyan.Switch_B == true)
        {
            puzzle6 = true;
        }
        if (white.Switch_R == true && white.Switch_G == true && white.Switch_B == true)
        {
            puzzle7 = true;
        }
        if(puzzle1 == true && puzzle2 == true && puzzle3 == true && puzzle4 == true && puzzle5 == true && puzzle6 == true && puzzle7 == true)
        {
            // With puzzle set, WhiteBox_S17 stops counting down its timer and brightens instead.
            box.puzzle = true;
            Invoke("SceneChange", 8f);
        }
    }
    void SceneChange()
    {
        Application.LoadLevel("#True");
    }
}
