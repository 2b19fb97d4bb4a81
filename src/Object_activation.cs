/*
 * Shows or hides this object's sprite and 2D collider using several lights, each reached through
 * the Light_OnOff component cached in Start. The object is visible when any light has its red,
 * green and blue switches equal to the object's R, G and B flags. With ifMove set, that light must
 * also be in range. Lights are checked in array order each frame, and the first match stops the
 * scan, so hides set by earlier lights are overwritten.
 */
using UnityEngine;

public class Object_activation : MonoBehaviour
{

    public bool R;

    public bool G;

    public bool B;

    public bool ifMove;

    public GameObject[] NormalLight;

    private int arrlen;

    private Light_OnOff[] lighting;




    void Start()
    {
        // The length is read once here, and both Update loops run to arrlen, so an empty
        // NormalLight array leaves the renderer and collider in whatever state they had.
        arrlen = NormalLight.Length;
        lighting = new Light_OnOff[NormalLight.Length];

        for (int i = 0; i < arrlen; i++)
        {
            lighting[i] = NormalLight[i].GetComponent<Light_OnOff>();
        }
    }

    /// <summary>
    /// lit must be the Light_OnOff of NormalLight[i]; LightRange is compared with the squared x-y
    /// distance, so a range of 4 reaches 2 units.
    /// </summary>
    bool DistanceCheck(Light_OnOff lit, int i)
    {
        Vector2 distance = NormalLight[i].transform.position - transform.position;
        float sqdista = distance.sqrMagnitude;
        if (lit.LightRange >= sqdista) { return true; }
        else { return false; }
    }

    // Update is called once per frame
    void Update()
    {

        if (ifMove == true)
        {
            // The first light in range with the right colours shows the object; with none, it hides.
            for (int i = 0; i < arrlen; i ++)
            {
                if (DistanceCheck(lighting[i], i))
                {
                    if (lighting[i].Switch_R == R && lighting[i].Switch_G == G && lighting[i].Switch_B == B)
                    {
                        GetComponent<SpriteRenderer>().enabled = true; GetComponent<Collider2D>().enabled = true; break;
                    }
                    else { GetComponent<SpriteRenderer>().enabled = false; GetComponent<Collider2D>().enabled = false; }
                }

                else { GetComponent<SpriteRenderer>().enabled = false; GetComponent<Collider2D>().enabled = false; }
                
            }
        }

        else if (ifMove == false)
        {
            // Here distance is ignored: any light with matching switches shows the object,
            // wherever it is.
            for (int i = 0; i < arrlen; i++)
            {
                if (lighting[i].Switch_R == R && lighting[i].Switch_G == G && lighting[i].Switch_B == B) {
                    GetComponent<SpriteRenderer>().enabled = true; GetComponent<Collider2D>().enabled = true; break;
                }
                else { GetComponent<SpriteRenderer>().enabled = false; GetComponent<Collider2D>().enabled = false; }
            }
        }

    }
}
