using UnityEngine;

//First Scene's Black Screen-in, in the beginning.
public class MenuCamera_FadeIn : MonoBehaviour {

	public float timer;
	public float speed;
	Renderer rend;
	Color col;
	public bool begin;
	public bool go;

	void Awake () {
		rend = GetComponent<Renderer> ();
		rend.enabled = true;//Turning on the material visibility.
		begin = false;
	}

	void Start () {
		col = rend.material.color;//Stores each value of Color number which consists of R G B and A value
		Invoke ("Timing", 2f);//Bringing this into effect since the screen had become visible
	}

	void Timing () {
		begin = true;
	}

	// Update is called once per frame
	void Update () {
		if (begin == true) {
			// The material gets the previous frame's colour before alpha changes, so the shown
			// alpha trails col by one frame.
			rend.material.color = col;
			timer -= Time.deltaTime;
			if (timer >= 0f) {//Gradually changes the colour of the screen into less dark
				col.a -= speed * Time.deltaTime;
			}
			else if (timer <= 0f) {
				timer = 0f;
				// Unlike Camera_FadeIn, this object stays active after fading in, so it can fade
				// back to black when go is set.
				begin = false;
			}
		}
		if (go == true) {//If player wants prepares to next scene's coming...
			rend.material.color = col;
			// Alpha rises by 1 per second, going from clear to opaque in about 1 second, inside
			// the 2 second wait before the stage loads.
			col.a += Time.deltaTime;//Gradually make the extrawhite color to darken screen...
		}
	}
}
