/*
 * Moves a row of stairs by light parity: Update counts the active Light_Activation lights, and
 * Puzzling eases the stairs down to staggered heights on an odd count or back to initialpos on an
 * even one.
 */
using UnityEngine;

public class Stairs_ArrayPuzzle : MonoBehaviour {

    public GameObject[] stairs;

    public GameObject[] lights;
    Light_Activation[] lit;

    public float StairTransform;
	public float StairSpeed = 1f;
    public float initialpos;

    bool puzzle;

	// Use this for initialization
	void Start () {
        lit = new Light_Activation[lights.Length];
        for (int i = 0; i < lights.Length; i++)
        {
            lit[i] = (Light_Activation)lights[i].gameObject.GetComponent("Light_Activation");
        }
	}
	
	// Update is called once per frame
	void Update () {
	    int number = 0;
        int[] Actnum = new int[lit.Length];
        for (int i = 0; i < lit.Length; i++)
        {
            if (lit[i].Active == true)
            {
                Actnum[i] = 1;
            }
            else
            {
                Actnum[i] = 0;
            }
        }
        for(int i = 0; i < Actnum.Length; i++)
        {
            number += Actnum[i];
        }
        // Only parity matters: three active lights give number 3, which is odd, so puzzle is true;
        // none or two give false.
        if(number % 2 == 0)
        {
            puzzle = false;
        }
        else
        {
            puzzle = true;
        }
        Puzzling();
    }
    void Puzzling()
    {
        Vector3[] target = new Vector3[stairs.Length];
        if(puzzle)
        {
            for (int i = 0; i < stairs.Length; i++)
            {
                // Stair i aims for initialpos - StairTransform * (i + 1), keeping x and z: with
                // initialpos 10 and StairTransform 2, stairs 0, 1 and 2 aim for 8, 6 and 4.
                target[i] = new Vector3(stairs[i].transform.position.x, initialpos - StairTransform * (i + 1), stairs[i].transform.position.z);
            }
            for(int i = 0; i < stairs.Length; i++)
            {
                // Lerp by deltaTime * StairSpeed covers that fraction of the remaining gap each
                // frame, so the stairs slow as they near their targets.
                stairs[i].transform.position = Vector3.Lerp(stairs[i].transform.position,  target[i], Time.deltaTime * StairSpeed);
            }
        }
        else
        {
            for (int i = 0; i < stairs.Length; i++)
            {
                target[i] = new Vector3(stairs[i].transform.position.x, initialpos, stairs[i].transform.position.z);
            }
            for (int i = 0; i < stairs.Length; i++)
            {
                stairs[i].transform.position = Vector3.Lerp(stairs[i].transform.position, target[i], Time.deltaTime * StairSpeed);
            }
        }
    }
}
