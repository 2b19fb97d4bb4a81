using UnityEngine;

//First Scene's Quit Button
public class MainUI_Quit : MonoBehaviour {

	public RectTransform rect;

	// Use this for initialization
	void Start () {
		// Square button one tenth of the screen width, using integer division: at 1080 pixels wide
		// it is 108 by 108.
		rect.sizeDelta = new Vector2 (Screen.width/10, Screen.width/10);//This is an element to make the Quit Button
		// Puts the pivot at nine tenths of the width, on the bottom edge.
		rect.position = new Vector2 (Screen.width*9/10, 0f);
		//Makes width of the button same with height of it, and adjust distance from side and screen for almost any resolution.
	}

	public void Quit () {//Same with the function to end the game
		Application.Quit ();
	}
}
