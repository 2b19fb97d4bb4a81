using UnityEngine;

public class Player_AutoMove_S3 : MonoBehaviour {

    public Transform trigger;

    Vector3 move;

    float timecheck;
	// Use this for initialization
	void Start () {
        move = trigger.position;
        timecheck = Time.time + 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
        if(Time.time > timecheck)
        {
            // Lerp by a fraction of the remaining distance eases in, so the target is approached
            // but never reached exactly.
            transform.position = Vector3.Lerp(transform.position, move, Time.deltaTime * 0.7f);
        }
	}
}
