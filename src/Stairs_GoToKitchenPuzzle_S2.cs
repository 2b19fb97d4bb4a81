/*
 * Opens a door once an odd number of the given lights are active. Each frame it counts the active
 * Light_Activation components, sets puzzle from the count's parity and, while puzzle is true,
 * rotates this object toward 40 degrees around z. Once the door has started opening, every light
 * is held active.
 */
using UnityEngine;


public class Stairs_GoToKitchenPuzzle_S2 : MonoBehaviour {

    public GameObject[] lights;
    private Light_Activation[] lit;
    public bool puzzle;
    private bool dooropened;
    
    // Use this for initialization

    void Start () {
        lit = new Light_Activation[lights.Length];
        for(int i = 0; i < lights.Length; i++)
        {
           lit[i] = lights[i].GetComponent<Light_Activation>();
        }
    }

    // Update is called once per frame

    void Update() {
        int count = 0;
        // Example: with three lights and one active, the count is 1, which is odd, so puzzle
        // becomes true.
        int[] Actnum = new int[lit.Length];
        for (int i = 0; i < lit.Length; i++)
        {
            if(lit[i].Active) { Actnum[i] = 1; }
            else Actnum[i] = 0;
        }

        for(int i = 0; i < Actnum.Length; i++)
        {
            count += Actnum[i];
        }

        if (count % 2 == 0) { puzzle = false; }
        else puzzle = true;

        Puzzling();
        
    }

    void Puzzling()
    {
        if (puzzle)
        {
            dooropened = true;
            Quaternion newRotation = Quaternion.Euler(0f, 0f, 40f);
            // Slerp by deltaTime covers a fraction of the remaining angle each frame, so the door
            // eases toward 40 degrees and slows as it nears it.
            transform.rotation = Quaternion.Slerp(transform.rotation, newRotation, Time.deltaTime);
        }

        // dooropened never resets, so all lights stay forced on; with an even number of lights the
        // count then becomes even, puzzle turns false the next frame and the rotation stops where
        // it is.
        if (dooropened) {
            for(int i = 0; i < lights.Length; i++)
            {
                lit[i].Active = true;
            }
        }
    }
}
