/*
 * Reads touches each frame. A touch outside three screen-corner squares feeds swipe detection, a
 * resting touch in the bottom-right square pushes the body up, and taps on the red or green
 * squares ask the shield script to toggle that colour. Swipe flags set in Moving are used in
 * FixedUpdate, which moves the player sideways only when GetBooster is on and flips the sprite to
 * face the move. Start builds the squares from Screen.width with the same positions and sizes
 * PlayingUI_ShieldButtons gives its buttons.
 */
using UnityEngine;

public class Player_ShieldMode : MonoBehaviour {
	
	Touch initialTouch = new Touch();
	private float distance;
	private bool hasSwiped;
	private bool swipeLeft;
	private bool swipeRight;
	bool FacingRight = true;
	public bool GetBooster;//test
	public float Speed;
	public float Upboost;
	Rect botright;//방향키,부스터
	Rect Rbutton;//빨간버튼
	Rect Gbutton;//녹색버튼
	public GameObject shield;//쉴드
	private Shield_ChangePhase_S12 sh;//쉴드 방출색 변환 스크립트
	private Rigidbody2D body;
	// Use this for initialization
	void Start () {
		sh = shield.GetComponent<Shield_ChangePhase_S12> ();
		// Each square is one eighth of the screen width on a side, so on an 800 px wide screen it
		// is 100 by 100.
		Vector2 V = new Vector2(Screen.width/8,Screen.width/8);
		body = gameObject.GetComponent<Rigidbody2D> ();
		// At 800 px wide, botright covers x 700 to 800 and y 0 to 100 from the bottom-left corner,
		// Rbutton sits just left of it and Gbutton just above it.
		botright = new Rect (new Vector2(Screen.width*7/8,0), V);//방향키,부스터
		Rbutton = new Rect (new Vector2(Screen.width*6/8,0), V);//빨간버튼
		Gbutton = new Rect (new Vector2(Screen.width*7/8,Screen.width/8), V);//녹색버튼
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.touchCount == 1) {//터치 개수가 1개일때
			// A single touch outside all three squares is treated as a swipe on the playfield.
			if (botright.Contains (Input.GetTouch (0).position) == false&&Rbutton.Contains (Input.GetTouch (0).position)==false&&Gbutton.Contains (Input.GetTouch (0).position)==false) 
			{
				Moving ();
				return;
			}
			if (botright.Contains (Input.GetTouch (0).position) == true)//방향키, 부스터
			{
				Touch t1 = Input.GetTouch (0);
				// Boost runs only while the finger rests without moving, so a touch that moves
				// inside the square does nothing.
				if (t1.phase == TouchPhase.Stationary) {
					BoostUp ();
					return;
				}
			}
			if (Rbutton.Contains (Input.GetTouch (0).position) == true)//빨간 버튼
			{
				Touch t1 = Input.GetTouch (0);
				// Only the Began phase counts, so holding the button toggles the shield colour
				// once rather than every frame.
				if (t1.phase == TouchPhase.Began) {
					Rbuttoning ();
					return;
				}
			}
			if(Gbutton.Contains (Input.GetTouch (0).position) == true){//녹색 버튼
				Touch t1 = Input.GetTouch (0);
				if (t1.phase == TouchPhase.Began) {
					Gbuttoning ();
					return;
				}
			}
		}
		// With two fingers, one resting in the boost square and the other outside it both swipes
		// and boosts; the two blocks below cover either finger order.
		if (Input.touchCount == 2) {//터치 개수가 2개일때
			if (botright.Contains(Input.GetTouch(0).position)==true)
			{
				Touch t1 = Input.GetTouch (0);
				if (t1.phase == TouchPhase.Stationary) {
					if(botright.Contains(Input.GetTouch(1).position)==false){
						Moving();
						BoostUp();
						return;
					}
				}
			}
			if (botright.Contains(Input.GetTouch(1).position)==true)
			{
				Touch t1 = Input.GetTouch (1);
				if (t1.phase == TouchPhase.Stationary) {
					if(botright.Contains(Input.GetTouch(0).position)==false){
						Moving();
						BoostUp();
						return;
					}
				}
			}
			// Finger 0 must lie outside every square and finger 1 must start on the red button.
			if (botright.Contains (Input.GetTouch (0).position) == false&&Rbutton.Contains (Input.GetTouch (0).position) == false&&Gbutton.Contains(Input.GetTouch(0).position)==false) {//방향키와 색1이 동시에 눌렸을때
				if (Rbutton.Contains (Input.GetTouch (1).position) == true)//빨간 버튼
				{
					Touch t1 = Input.GetTouch (1);
					if (t1.phase == TouchPhase.Began) {
						Moving();
						Rbuttoning ();
						return;
					}
				}
			}
			if (botright.Contains (Input.GetTouch (0).position) == false&&Rbutton.Contains (Input.GetTouch (0).position) == false&&Gbutton.Contains(Input.GetTouch(0).position)==false) {//방향키와 색2이 동시에 눌렸을때
				if(Gbutton.Contains (Input.GetTouch (1).position) == true){//녹색 버튼
					Touch t1 = Input.GetTouch (1);
					if (t1.phase == TouchPhase.Began) {
						Moving();
						Gbuttoning ();
						return;
					}
				}
			}
		}
	}
	void Moving()//방향키, 부스터
	{
		// Every touch is looped over, so with two fingers either one can start or end the swipe
		// state held in initialTouch and hasSwiped.
		foreach (Touch touch in Input.touches) {//터치 체크
			if (touch.phase == TouchPhase.Began) {
				initialTouch = touch;
			} else if (touch.phase == TouchPhase.Moved && !hasSwiped) {
				// Deltas are start minus current, so a positive deltaX means the finger moved
				// left.
				float deltaX = initialTouch.position.x - touch.position.x;
				float deltaY = initialTouch.position.y - touch.position.y;
				distance = Mathf.Sqrt ((deltaX * deltaX) + (deltaY * deltaY));
				// Starting at (300,200) and now at (290,201) gives deltaX 10 and deltaY -1, a
				// distance of about 10.05, which is over 2, so swipeLeft is set; a mostly vertical
				// drag still sets hasSwiped and blocks detection until the touch ends.
				bool swipeDetected = Mathf.Abs (deltaX) > Mathf.Abs (deltaY);//방향키,부스터
				if (distance > 2f) {
					if (swipeDetected) {
						if (deltaX > 0.0f) {
							swipeLeft = true;
						} else {
							swipeRight = true;
						}
					}
					hasSwiped = true;
				}
			} else if (touch.phase == TouchPhase.Ended) {
				initialTouch = new Touch ();
				hasSwiped = false;
				swipeLeft = false;
				swipeRight = false;
			}
		}
	}
	void FixedUpdate ()//방향키,부스터 물리기능
	{
		// Without GetBooster the swipe flags are ignored; inside FixedUpdate Time.deltaTime
		// returns the fixed step.
		if (GetBooster) {//test
			if (swipeRight == true) {
				if (FacingRight == true)
					transform.Translate (Vector2.right * Speed * Time.deltaTime);
				else if (FacingRight == false) {
					Flip ();
					transform.Translate (Vector2.right * Speed * Time.deltaTime);
				}
			} else if (swipeLeft == true) {
				if (FacingRight == true) {
					Flip ();
					transform.Translate (Vector2.left * Speed * Time.deltaTime);
				}
				else if (FacingRight == false)
					transform.Translate (Vector2.left * Speed * Time.deltaTime);
			}
		}
	}
	void Flip()//방향키,부스터
	{
		// Mirroring localScale.x turns the sprite and its children to match FacingRight.
		FacingRight = !FacingRight;
		Vector3 Scaler = transform.localScale;
		Scaler.x *= -1;
		transform.localScale = Scaler;
	}
	void BoostUp()//부스터
	{
		// 9.81 is added on top of Upboost, so with Upboost 5 a continuous force of 14.81 is added
		// every frame the boost is held.
		body.AddForce (Vector2.up * (Upboost+9.81f), ForceMode2D.Force);
	}
	void Rbuttoning()//빨간 버튼
	{
		// Only requests a toggle: Shield_ChangePhase_S12 flips R on its next Update and clears the
		// flag.
		sh.Button_R = true;
	}
	void Gbuttoning()//녹색 버튼
	{
		// If both flags are set in one frame, the shield handles red first and green on a
		// following Update.
		sh.Button_G = true;
	}
}
