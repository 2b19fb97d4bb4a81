/*
 * Shows or hides this object's sprite depending on whether the single light in NormalLight has its
 * red, green and blue switches set exactly as this object's R, G and B flags. With ifMove set,
 * only the colours are checked; otherwise the light must also be in range. The range result is
 * also written to distanceCheck every frame.
 */
using UnityEngine;

public class Object_Acivation : MonoBehaviour {

    public bool R;

    public bool G;

    public bool B;

    public bool distanceCheck;

    public GameObject NormalLight;

    public bool ifMove;

    private Light_OnOff lighting;


    void Start()
    {
        // NormalLight must carry a Light_OnOff, since every range and colour check reads this
        // cached reference.
        lighting = NormalLight.GetComponent<Light_OnOff>();
    }

    void DistanceChecking()
    {
        // Converting the Vector3 difference to Vector2 drops z, so only the x and y offset counts.
        Vector2 distance = NormalLight.transform.position - transform.position;
        float sqdista = distance.sqrMagnitude;
        // LightRange is compared with the squared distance, so a LightRange of 9 reaches objects
        // up to 3 units away.
        if (lighting.LightRange >= sqdista) { distanceCheck = true; }
        else if (lighting.LightRange < sqdista) { distanceCheck = false; }
    }

    bool DistanceCheck()
    {
        Vector2 distance = NormalLight.transform.position - transform.position;
        float sqdista = distance.sqrMagnitude;
        if (lighting.LightRange >= sqdista) { return true; }
        else { return false; }
    }

    // Update is called once per frame
    void Update () {

        
        DistanceChecking();
        



        // With ifMove false and the light out of range, neither branch runs, so the sprite keeps
        // whatever state it already had.
        if (ifMove == true)
        {
            // All three flags must equal the light's switches, false ones included: an object with
            // only R set shows only under a light with just its red switch on.
            if (lighting.Switch_R == R && lighting.Switch_G == G && lighting.Switch_B == B) { GetComponent<SpriteRenderer>().enabled = true; }
            else { GetComponent<SpriteRenderer>().enabled = false; }
        }

        else if (ifMove == false && DistanceCheck())
        {
            if (lighting.Switch_R == R && lighting.Switch_G == G && lighting.Switch_B == B) { GetComponent<SpriteRenderer>().enabled = true; }
            else { GetComponent<SpriteRenderer>().enabled = false; }
        }
        
    }
}
