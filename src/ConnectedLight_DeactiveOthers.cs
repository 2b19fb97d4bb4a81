/*
 * Lets a newly active bulb in each of two groups switch off the bulb last recorded for that group;
 * Check1 and Check2 apply the same steps to Bulbs1 and Bulbs2.
 */
using UnityEngine;

public class ConnectedLight_DeactiveOthers : MonoBehaviour {

	public GameObject[] Bulbs1;
	public GameObject[] Bulbs2;
	int newcheck1;
	int crtcheck1 = -1;
	int newcheck2;
	int crtcheck2 = -1;

	void Update () {
		Check1();
		Check2();
	}
	void Check1()
	{
		// The loop skips the recorded index and keeps the last other active bulb it finds: with
		// crtcheck1 = 0 and bulb 2 turned on, newcheck1 becomes 2, so bulb 0 is set inactive and 2
		// is recorded.
		for(int i=0; i < Bulbs1.Length; i++)
		{
			if(crtcheck1 != i)
			{
				if(Bulbs1[i].GetComponent<Bulb_Connection>().Active == true)
				{
					newcheck1 = i;
				}
			}
		}
		if(crtcheck1 == -1)
		{
			crtcheck1 = newcheck1;
		}
		else if(newcheck1 != crtcheck1)
		{
			Bulbs1[crtcheck1].GetComponent<Bulb_Connection>().Active = false;
			crtcheck1 = newcheck1;
		}

	}
	void Check2()
	{
		for(int i=0; i < Bulbs2.Length; i++)
		{
			if(crtcheck2 != i)
			{
				if(Bulbs2[i].GetComponent<Bulb_Connection>().Active == true)
				{
					newcheck2 = i;
				}
			}
		}
		if(crtcheck2 == -1)
		{
			crtcheck2 = newcheck2;
		}
		else if(newcheck2 != crtcheck2)
		{
			Bulbs2[crtcheck2].GetComponent<Bulb_Connection>().Active = false;
			crtcheck2 = newcheck2;
		}
		
	}

}
