using UnityEngine;

//First Scene's Making Stage Block Function
public class Cancel_ActScnButton_SMain : MonoBehaviour {
	
	/// <summary>
	/// Static so the loaded progress survives scene loads. Stages 0 through act count as unlocked.
	/// </summary>
	public static int act;
	public int act2;
	public bool[] Activated;//This checks whether each stage is activated or not...
	public SpriteRenderer[] Canceled;//...and this is to make it apparent

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		// act2 is the instance copy that SaveLoad_SMain writes to disk.
		act2 = act;//To save it in order not to lose data
		//Array corressponding to each stage plus the act number...
		for (int i = 0; i < 8; i++) {
			//Makes the above value 'act' compare to number of all stages, to replace activation boolean...
			if (i <= act) {
				// Both arrays need at least 8 entries. For example, act 2 unlocks stages 0, 1 and
				// 2 and hides their blocks.
				Activated [i] = true;
			} else if (i > act) {
				Activated [i] = false;
			}
			if (Activated [i] == true) {//Set with their respective act activated values, which eventually attached to the stage parameters.

				//To make it appear that cleared stage blocks are activated and the player can go in.
				Canceled [i].enabled = false;//Hides the block on an activated stage...
			} else {
				Canceled [i].enabled = true;//Makes them visible otherwise...
			}
		}
	}
}
