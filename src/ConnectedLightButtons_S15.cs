/*
 * Each frame, retags the parent of every LightBulb-tagged object as "Activated Light" or "Light",
 * following its Bulb_Connection Active flag.
 */
using UnityEngine;

public class ConnectedLightButtons_S15 : MonoBehaviour {

	public GameObject[] Bulbs;
	public GameObject[] lit;

	void Start () {
	
	}
	void Update () {
		Bulbs = GameObject.FindGameObjectsWithTag("LightBulb");
		// lit is collected before the retagging below, so it holds the tags as they stood before
		// this frame's changes.
		lit = GameObject.FindGameObjectsWithTag("Activated Light");

		for(int i=0; i < Bulbs.Length; i++)
		{
			if(Bulbs[i].GetComponent<Bulb_Connection>().Active == true)
			{
				Bulbs[i].transform.parent.gameObject.tag = "Activated Light";
			}
			else if(Bulbs[i].GetComponent<Bulb_Connection>().Active == false)
			{
				Bulbs[i].transform.parent.gameObject.tag = "Light";
			}
		}
	}
}
