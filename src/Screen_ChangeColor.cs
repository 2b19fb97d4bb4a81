/*
 * Colours this screen from the red and green switches of its paired ConnectedLight_OnOff lights,
 * and sets right when the colour code now equals answer; Screen_Answer_S15 reads right.
 */
using UnityEngine;

public class Screen_ChangeColor : MonoBehaviour {

	public GameObject[] PairConnection;
	ConnectedLight_OnOff[] lit;
	SpriteRenderer rnd;

	public int answer;
	public int now;
	public bool right;
	
	void Start ()
    {              
	    lit = new ConnectedLight_OnOff[PairConnection.Length];
        for (int i = 0; i < PairConnection.Length; i++)
        {
            lit[i] = (ConnectedLight_OnOff)PairConnection[i].GetComponent("ConnectedLight_OnOff");
        }

        rnd = gameObject.GetComponent<SpriteRenderer>();
	}
	void Update ()
    {
        int currentR = 0;
        int currentG = 0;

        for (int i = 0; i < PairConnection.Length; i++)
        {
            if(lit[i].Switch_R == true)
            {
                currentR++;
            }
        }
        for (int i = 0; i < PairConnection.Length; i++)
        {
            if (lit[i].Switch_G == true)
            {
                currentG++;
            }
        }

        // now encodes the colour: 0 is black with no switch on, 1 red when R outnumbers G, 2 green
        // when G outnumbers R, and 3 yellow on a tie. For example, two lights on R and one on G
        // give 2 > 1, so red and 1.
        if(currentG + currentR == 0)
        {
            rnd.color = Color.black;
            now = 0;
        }
        else if(currentR > currentG)
        {
            rnd.color = Color.red;
            now = 1;
        }
        else if(currentR < currentG)
        {
            rnd.color = Color.green;
            now = 2;
        }
        else
        {
            rnd.color = Color.yellow;
            now = 3;
        }

        // answer must use the same 0 to 3 codes as now.
        if(answer == now)
        {
            right = true;
        }
        else
        {
            right = false;
        }
	}
}
