/*
 * Slides two door parts apart while the blue object is active in the hierarchy and back together
 * when it is not. up rises and down sinks until each is difference beyond the height it had at
 * Start. On return, each moves until it reaches that starting height.
 */
using UnityEngine;

public class VerticalDoorOpen_S15 : MonoBehaviour {

    public float liftSpeed;
    private float upposY;
    private float upcurrentposY;
    private float downposY;
    private float downcurrentposY;
    public float difference;
    public GameObject up;
    public GameObject down;
    public GameObject blue;
	
    void Start () {
        // These starting heights are the closed positions that both the limits and the return
        // movement measure from.
        upposY = up.transform.position.y;
        downposY = down.transform.position.y;
	}
	
	// Update is called once per frame
	void Update () {
        upcurrentposY = up.transform.position.y;
        downcurrentposY = down.transform.position.y;
        if (blue.activeInHierarchy)
        {
            // The limit is checked before moving, so a part can pass it by up to one frame's step,
            // for example about 0.03 units at a liftSpeed of 2 and 60 frames per second.
            if (upcurrentposY <= upposY + difference)
            {
                // Translate moves along the object's own axes by default, while the limits compare
                // world y, so the parts must stay unrotated for these checks to match.
                up.transform.Translate(Vector2.up * liftSpeed * Time.smoothDeltaTime);
            }

            if (downcurrentposY >= downposY - difference)
            {
                down.transform.Translate(Vector2.down * liftSpeed * Time.smoothDeltaTime);
            }
        }

        else
        {
            if (upcurrentposY > upposY)
            {
                up.transform.Translate(Vector2.down * liftSpeed * Time.smoothDeltaTime);
            }

            if (downcurrentposY < downposY)
            {
                down.transform.Translate(Vector2.up * liftSpeed * Time.smoothDeltaTime);
            }
        }
    }
}
