using UnityEngine;

//First Scene's Stage Loader
public class MainUI_TouchMove : MonoBehaviour {

	float distance;
	bool hasSwiped;//If your finger gets up and began again the previous touch shouldn't be counted
	/// <summary>
	/// Holds the touch from TouchPhase.Began. With several fingers, the last one to begin is kept.
	/// </summary>
	Touch initialTouch = new Touch();
	public bool moveLeft = false;
	public bool moveRight = false;
	public Vector3 currentPos;
	public Vector3 nextPos; // Next Panel position
	public int Speed; // Panel move speed
	public Vector2 test;
	public Vector2 ini;

	public int caseNumber;//This value gives a value for each areas, with location of background end.
	public GameObject[] scenes;//Stage-selection blocks, one for each stage.
	public MenuCamera_FadeIn menu;//To black out to the next stage signal.

	Color chosenColor;

	bool touchable;//To run this function only after the first scene's fade-In function's done...
	//... following two methods literally put them into effect...
	void Start () {
		touchable = false;
		nextPos = Vector3.zero;//Should first be the same.
		caseNumber = 0;
		chosenColor = new Color (200f, 200f, 200f);//To make the scene's condition bright
		// Swipes and taps are ignored for the first 4 seconds after the scene starts.
		Invoke ("Able", 4f);//Makes sure that you can get into the correct stage and prevents start up errors on background loading and also with touch held...
	}

	void Able () {
		touchable = true;
	}

	// Update is called once per frame
	void Update () {
		for (int i = 0; i < 8; i++) {//Check how many stages are there in all areas to compare with the caseNumer value
			// The exact comparison relies on MoveLeft and MoveRight snapping the panel to nextPos,
			// a multiple of 7, when they stop.
			if (scenes[i].gameObject.transform.position.x == 0) {
				scenes[i].gameObject.tag = "Load Scene";//Only the block in the middle gets the tag called "Load Scene" and can be loaded.
			} else {//scenes' location x values are spread 7 at maximum each from 0 to 49, why 7? because background size are spread out in that way.
				scenes[i].gameObject.tag = "Scene";
			}
			if (scenes[i].gameObject.tag == "Load Scene") {
				scenes[i].transform.localScale = Vector3.Lerp(scenes[i].transform.localScale, new Vector3(1.2f, 1.2f, 1.2f), Time.deltaTime * Speed);
			}
			else {
				scenes[i].transform.localScale = Vector3.Lerp(scenes[i].transform.localScale, new Vector3(1f, 1f, 1f), Time.deltaTime * Speed);
			}
		}
		//Only 8 stages; hence, 8 tags, enlarges at the middle of display, those are called as "Load Scene," any others call it "Scene."
		transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -49f, 0f), 0f, 0f);
		nextPos = new Vector3 (Mathf.Clamp (nextPos.x, -49f, 0f), 0f, 0f);//Makes sure in case if the user swipes repeatedly over background range
		// For example, x -21 gives stage 3, while mid-slide x -10.5 truncates to -10 and gives 1.
		caseNumber = -((int)transform.position.x)/7;
		if (touchable == true) {
			foreach (Touch touch in Input.touches) {//This functions simply change difference of location of swipe and to do all other actions like zoom in and allowing to load game.
				if (touch.phase == TouchPhase.Began) {
					initialTouch = touch;
				}
				else if (touch.phase == TouchPhase.Moved && !hasSwiped) {	
					//This is to calculate the distance and angle between the initial touch and the current touch...
					float deltaX = (initialTouch.position.x - touch.position.x);//This is defining how many pixels did the finger skipped and which direction...
					float deltaY = (initialTouch.position.y - touch.position.y);//Like the above variable.
					distance = Mathf.Sqrt((deltaX*deltaX) + (deltaY*deltaY));
					bool directionIsValid = Mathf.Abs(deltaX) > Mathf.Abs(deltaY);//Let out valid value of swipe in horizontal direction that is, greater/less the absolute value of x and v according..
					
					// A swipe needs more than 100 pixels of travel, mostly horizontal. It moves
					// one stage per touch, because hasSwiped blocks more.
					if(distance > 100f) //Enforcing a minimum distance so short swipes are ignored if the distance traveled is over 100 pixels..
					{
						//Calculate the way moved
						if(directionIsValid &&  deltaX > 0)
						{
							// deltaX above 0 means the finger moved left, so the panel steps 7
							// units left toward the next stage.
							nextPos = new Vector3(nextPos.x - 7f, 0f, 0f);
							moveRight = true;
						}
						else if(directionIsValid && deltaX <= 0) //vice-versa...
						{//Only slightly modified from the above code.
							nextPos = new Vector3(nextPos.x + 7f, 0f, 0f);
							moveLeft = true;
						}
						//Since that has revealed all meaningful values, hasSwiped should be true to simplify processes...
						hasSwiped = true;
					}
				}
				else if (touch.phase == TouchPhase.Ended && hasSwiped == true)
					//If you move your finger from the screen after a swipe...
				{
					// Clearing hasSwiped on release lets the next touch swipe again. Ending a
					// swipe never counts as a tap.
					hasSwiped = false;
					initialTouch = new Touch();
				}
				else if (touch.phase == TouchPhase.Ended && hasSwiped == false){
					//If you touch, the object will raycast on player's point of view to gather object's name first, to direct into the correct stage later on...
					//Startup and necessary variables...
					initialTouch = new Touch(); //To make sure it clears...
					// The tap position is that of the touch that just ended.
					ini = touch.position;
					test = Camera.main.ScreenToWorldPoint(ini);
					RaycastHit2D hit = Physics2D.Raycast(test, test);
					
					//Changing the color of the stage blocks only on Load Scene tagged objects only...and after that load the leveel depending on respective stage block's identification name
					if (-(gameObject.transform.position.x/7f) <= Cancel_ActScnButton_SMain.act && hit.collider && hit.collider.gameObject.tag == "Load Scene") {
						hit.collider.gameObject.GetComponent<Renderer>().material.color = chosenColor;//And didn't let unaccessible stages come in.
						// Starts the fade to black and stops touches, so the panel stays and the
						// scene that loads 2 seconds later, from caseNumber, is the tapped one.
						menu.go = true;//Makes the first scene fade-out when all loadings' ready and clicked at right stage...
						Invoke ("LoadChosenStage", 2f);
						touchable = false;
					}
				}
			}
		}
		//It quits if user wants...
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Application.Quit ();
		}
		//Move left or right alogn availiable range...
		if(moveLeft){
			MoveLeft ();
		} else if(moveRight){
			MoveRight ();
		}
	}

	void MoveLeft() {
		currentPos = transform.position;
		transform.position = Vector3.Lerp(currentPos, nextPos, Time.deltaTime * Speed);
		// Stops within 0.1 units and snaps exactly to nextPos, which the tag check in Update
		// depends on.
		if (currentPos.x + 0.1 >= nextPos.x) { // Panel moving over, Stop
			moveLeft = false;
			transform.position = nextPos;
		}
	}

	void MoveRight() {
		currentPos = transform.position;
		transform.position = Vector3.Lerp(currentPos, nextPos, Time.deltaTime * Speed);
		if (currentPos.x - 0.1 <= nextPos.x) { // Panel moving over, Stop
			moveRight = false;
			transform.position = nextPos;
		}
	}

	void LoadChosenStage () {
		SceneLoad (caseNumber);
	}

	/// <summary>
	/// Maps caseNumber 0 to 7 to scene names. Any other value loads nothing.
	/// </summary>
	void SceneLoad (int code) {//When the player gets in or clickes into the specific stage we need loaders or specific following scene codes, therefore we have them here in pairs of integer to specific scene name.
		switch (code) {
			case 0:
				Application.LoadLevel ("#1.0");
			break;
			case 1:
				Application.LoadLevel ("#4.0");
			break;
			case 2:
				Application.LoadLevel ("#8");
			break;
			case 3:
				Application.LoadLevel ("#10");
			break;
			case 4:
				Application.LoadLevel ("#12");
			break;
			case 5:
				Application.LoadLevel ("#13");
			break;
			case 6:
				Application.LoadLevel ("#15.0");
			break;
			case 7:
				Application.LoadLevel ("#16");
			break;
		}
	}
}
