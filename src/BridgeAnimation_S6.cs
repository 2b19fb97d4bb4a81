/*
 * Fades five sprites out one after another and then changes scene. ColorChange1 starts at 8 s, and
 * each step sets its doing flag and schedules the next one 5 s later, so "#7" loads at 33 s.
 * Update copies the cached colors onto the renderers and lowers the alpha of each flagged sprite.
 */
using UnityEngine;

public class BridgeAnimation_S6 : MonoBehaviour
{
	public SpriteRenderer rend1;
	public SpriteRenderer rend2;
	public SpriteRenderer rend3;
	public SpriteRenderer rend4;
	public SpriteRenderer rend5;

	Color col1;
	Color col2;
	Color col3;
	Color col4;
	Color col5;

	public bool doing1 = false;
	public bool doing2 = false;
	public bool doing3 = false;
	public bool doing4 = false;
	public bool doing5 = false;

	void Start () {
		col1 = rend1.color;
		col2 = rend2.color;
		col3 = rend3.color;
		col4 = rend4.color;
		col5 = rend5.color;


		Invoke("ColorChange1", 8.0f);
	}

	#region Coloration
	void Update () {
		rend1.color = col1;
		rend2.color = col2;
		rend3.color = col3;
		rend4.color = col4;
		rend5.color = col5;

		if (doing1) {
			// At 2/3 alpha per second, a sprite fades from 1 to 0 in 1.5 s, well before the next
			// sprite starts.
			col1.a -= Time.deltaTime * 2f / 3f;

		}

		if(doing2){
			col2.a -= Time.deltaTime * 2f / 3f;

		}
		if(doing3){
			col3.a -= Time.deltaTime * 2f / 3f;

		}
		if(doing4){
			col4.a -= Time.deltaTime * 2f / 3f;

		}
		if(doing5){
			col5.a -= Time.deltaTime * 2f / 3f;

		}
	}

	#endregion

	void ColorChange1(){
		doing1 = true;
		Invoke("ColorChange2", 5.0f);
	}
	void ColorChange2(){
		doing2 = true;
		Invoke("ColorChange3", 5.0f);
	}
	void ColorChange3(){
		doing3 = true;
		Invoke("ColorChange4", 5.0f);
	}
	void ColorChange4(){
		doing4 = true;
		Invoke("ColorChange5", 5.0f);
	}
	void ColorChange5(){
		doing5 = true;
		Invoke("SceneChange", 5.0f);
	}
	void SceneChange(){
		Application.LoadLevel("#7");
	}
}
