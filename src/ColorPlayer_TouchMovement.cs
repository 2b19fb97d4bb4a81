/*
 * Touch controls for a 2D character with a Rigidbody2D and an Animator. Each frame, Update casts
 * three short downward rays to set Ground and refill Jumpable. It then turns the first touch into
 * swipe flags or a jump request, skipping touches that began on the on-screen buttons while uncle
 * is active. During the Jump animation it also steers the character in the air. FixedUpdate reads
 * those flags to walk and to call Jump, and leftjump and rightjump carry the last jump's direction
 * from Jump back to the ground check.
 */
using UnityEngine;

public class ColorPlayer_TouchMovement : MonoBehaviour
{
	/// <summary>
	/// Tracks the sign of transform.localScale.x, and only Flip changes both together.
	/// </summary>
	private bool FacingRight = true;

    public float distance;
    /// <summary>
    /// Latches after the first swipe of a touch, so one drag gives one direction; the direction
    /// flags stay set until that touch ends or no touch is read.
    /// </summary>
    public bool hasSwiped = false;
    public bool swipeLeft = false;
    public bool swipeRight = false;
    /// <summary>
    /// Set in Update, read and cleared in FixedUpdate or Jump.
    /// </summary>
    public bool jumpButton = false;

    public bool Movable = true;
    public bool Ground = false;
    public float Jumping;
    public float Speed;

    /// <summary>
    /// JumpCount is what Jumpable refills to on the ground; a jump needs Jumpable above zero, and
    /// Jump sets it to 0.
    /// </summary>
    public int JumpCount;
    public int Jumpable;

    private Rigidbody2D body;

    /// <summary>
    /// ini is the touch-start position in screen pixels and test is the same point in world space;
    /// both change only when a touch begins.
    /// </summary>
    public Vector2 test;
    public Vector2 ini;
    public int check = 0;

    private Animator anim;

    /// <summary>
    /// Screen-pixel rectangles with the origin at the bottom left, as touch positions use; they are
    /// built once in Start, so later screen-size changes are not picked up.
    /// </summary>
    public Rect Rbutton;
    private Rect Gbutton;
    private Rect Bbutton;
    private Rect Cancel;

    public GameObject uncle;

    private Vector2 buttonsize;

    public bool buttonarea = false;

    public bool mirrorhit = false;

    public bool touchable = false;

	/// <summary>
	/// Set by Jump(1) or Jump(-1); the ground check keeps the matching flag while only the
	/// same-side foot ray hits, which blocks a second jump in that direction.
	/// </summary>
	public bool leftjump = false;
	public bool rightjump = false;

    void Start()
    {
        // Screen.width is an int, so this uses integer division: at 800 pixels each button is 100
        // square, R sits at (500,0), G at (600,100), B at (700,200) and Cancel at (700,0).
        this.buttonsize = new Vector2(Screen.width / 8, Screen.width / 8);

        Rbutton = new Rect(new Vector2(Screen.width * 5 / 8, 0), buttonsize);
        Gbutton = new Rect(new Vector2(Screen.width * 6 / 8, Screen.width / 8), buttonsize);
        Bbutton = new Rect(new Vector2(Screen.width * 7 / 8, Screen.width * 2 / 8), buttonsize);
        Cancel = new Rect(new Vector2(Screen.width * 7 / 8, 0), buttonsize);

        anim = GetComponent<Animator>();

        body = gameObject.GetComponent<Rigidbody2D>();
    }

    void Update()
    {
		// Two side rays start 0.7 either side of centre and 1.3 below it and reach 0.65 down; the
		// centre ray covers only 1.93 to 1.94 below the origin.
		Vector2 rayplayer1 = new Vector2 (transform.position.x + 0.7f, transform.position.y - 1.3f);
		Vector2 rayplayer2 = new Vector2 (transform.position.x - 0.7f, transform.position.y - 1.3f);
		Vector2 rayplayer3 = new Vector2 (transform.position.x, transform.position.y-1.93f);

		RaycastHit2D hit = Physics2D.Raycast (rayplayer1, Vector2.down, 0.65f);
		RaycastHit2D hit1 = Physics2D.Raycast (rayplayer2, Vector2.down, 0.65f);
		RaycastHit2D hit2 = Physics2D.Raycast (rayplayer3, Vector2.down, 0.01f);
		
		if(hit.collider)
		{
			print("1");
		}
		
		if (hit1.collider)
		{
			print("2");
		}
		
		if (hit2.collider)
		{
			print("3");
		}

        // A hit from the centre ray alone counts as firm ground and clears both jump-direction
        // flags.
        if (hit2.collider)
        {
            Ground = true;
            Jumpable = JumpCount;

			leftjump = false;
			rightjump = false;
        }
        else if (!hit2.collider)
        {
			// Both side rays hitting counts as ground in the same way as the centre ray.
			if (hit.collider && hit1.collider)        
			{
				Ground = true;
				Jumpable = JumpCount;
				
				leftjump = false;
				rightjump = false;
			}
			else if (!hit.collider && !hit1.collider)
			{
				Ground = false;
			}
			else if (hit.collider && !hit1.collider)
			{
				// Only the right-side ray (x + 0.7) hits: Jumpable is refilled either way, but
				// after a right jump rightjump stays set, so FixedUpdate will not take another
				// right jump until both feet or the centre land.
				Ground = true;
				if(rightjump == true)
				{
					Jumpable = JumpCount;
				}
				else
				{
					Jumpable = JumpCount;
					leftjump = false;
					rightjump = false;
				}
			}			
			else if (!hit.collider && hit1.collider)
			{
				// Mirror of the right-side case for the left ray and leftjump.
				Ground = true;
				if(leftjump == true)
				{
					Jumpable = JumpCount;
				}
				else
				{
					Jumpable = JumpCount;
					leftjump = false;
					rightjump = false;
				}
			}
        }

        if (uncle.activeInHierarchy == true)
        {
            buttonarea = true;
        }
        else if (!uncle.activeInHierarchy)
        {
            buttonarea = false;
        }

        if (Input.touchCount > 0 && touchable == true)
        {
            Touch touch = Input.GetTouch(0);

            // The start point is stored only at Began, so later Moved frames measure from it and
            // the button test below uses where the touch started, not where it is now.
            if (touch.phase == TouchPhase.Began)
            {
                ini = Input.GetTouch(0).position;
                test = Camera.main.ScreenToWorldPoint(ini);
            }

            if (buttonarea == true)
            {
                // With a 100-pixel button, a touch that began at (550,50) lies in Rbutton and is
                // ignored for its whole length, even if dragged away.
                if (!Rbutton.Contains(ini) && !Gbutton.Contains(ini) && !Bbutton.Contains(ini) && !Cancel.Contains(ini))
                {
                    Moving();
                }
            }
            else if (buttonarea == false)
            {
                Moving();
            }
        }
        else
        {
            // No readable touch, or touchable false, ends any swipe, so walking stops on the next
            // physics step.
            hasSwiped = false;
            swipeLeft = false;
            swipeRight = false;
            anim.SetBool("Run", false);
        }

        // Air steering runs only while the animator's base layer is in the state named Jump.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Jump") && !Ground)
        {
            AirMoving();
        }

        anim.SetBool("Grounded", Ground);
    }

    private void Moving()
    {
        // A 0.1-unit ray from the touch's world point; a touch that starts on a LightBulb-tagged
        // collider does not move the character.
        RaycastHit2D hit = Physics2D.Raycast(test, new Vector2(test.x + 0.1f, test.y + 0.1f), 0.1f);

        if (mirrorhit == false)
        {
            if (!hit.collider || hit.collider.tag != "LightBulb")
            {
                Touch touch = Input.GetTouch(0);

                if (touch.phase == TouchPhase.Moved && !hasSwiped)
                {
                    // The delta is start minus current, so a positive deltaX means the finger
                    // moved left: from (300,200) to (280,205) gives deltaX 20, deltaY -5, distance
                    // about 20.6, which is horizontal and so a left swipe.
                    float deltaX = ini.x - Input.GetTouch(0).position.x;
                    float deltaY = ini.y - Input.GetTouch(0).position.y;
                    distance = Mathf.Sqrt(deltaX * deltaX + deltaY * deltaY);
                    bool horizontal = Mathf.Abs(deltaX) > Mathf.Abs(deltaY);
                    // A drag of 10 pixels or less, or a mostly vertical one, leaves hasSwiped
                    // false, so lifting that finger counts as a tap and requests a jump.
                    if (distance > 10f)
                    {
                        if (horizontal && deltaX > 0)
                        {
                            swipeLeft = true;
                            hasSwiped = true;

                            anim.SetBool("Run", true);
                        }
                        else if (horizontal && deltaX <= 0)
                        {
                            swipeRight = true;
                            hasSwiped = true;

                            anim.SetBool("Run", true);
                        }
                    }
                }
                else
                {
                    if (touch.phase == TouchPhase.Ended && hasSwiped)
                    {
                        anim.SetBool("Run", false);

                        hasSwiped = false;
                        swipeLeft = false;
                        swipeRight = false;
                    }
                    else
                    {
                        // A single touch ending without a swipe is a tap and requests a jump.
                        if (Input.touchCount == 1)
                        {
                            if (touch.phase == TouchPhase.Ended && hasSwiped == false)
                            {
                                jumpButton = true;
                                return;
                            }
                        }

                        // While a first finger holds or swipes, lifting a second finger requests a
                        // jump.
                        if (Input.touchCount == 2)
                        {
                            if (Input.GetTouch(1).phase == TouchPhase.Ended)
                            {
                                jumpButton = true;
                            }
                        }

                    }
                }
            }
        }        
    }

    /// <summary>
    /// Walking and jumping start only from the ground. A jump request lasts until the next physics
    /// step: it is taken there or dropped.
    /// </summary>
    private void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime gives the fixed step, so walking speed does not
        // depend on frame rate.
        if (Movable == true && Ground == true)
        {
            if (swipeRight == true)
            {
                anim.SetBool("Run", true);

                if (FacingRight)
                {
                    transform.Translate(Vector2.right * Speed * Time.deltaTime);
                }
                else if (!FacingRight )
                {
                    Flip();
                    transform.Translate(Vector2.right * Speed * Time.deltaTime);
                }

                // A right-swipe jump is skipped while rightjump is still set from an earlier right
                // jump; the left branch does the same with leftjump.
                if (jumpButton == true && !rightjump && Jumpable > 0)
                {
					Jump(1);
                }

            }
            else if (swipeLeft == true)
            {
                anim.SetBool("Run", true);

                if (FacingRight)
                {
                    Flip();
                    transform.Translate(Vector2.left * Speed * Time.deltaTime);
                }
                else if (!FacingRight)
                {
                    transform.Translate(Vector2.left * Speed * Time.deltaTime);
                }

                if (jumpButton == true && !leftjump && Jumpable > 0)
                {
					Jump(-1);
                }
            }
            else if (Jumpable > 0 && jumpButton == true)
            {
				Jump(0);
            }
        }
        jumpButton = false;
    }

	private void Jump(int code)
	{
		// Clearing Ground and Jumpable stops walking and further jumps until a ground ray in
		// Update sets them again.
		Ground = false;
		Jumpable = 0;
		jumpButton = false;
		
		// Code 0 is a straight-up impulse; 1 and -1 add Speed sideways to the right or left and
		// record the direction for the ground check.
		switch(code)
		{
		case 0:
			body.AddForce(new Vector2(0, Jumping), ForceMode2D.Impulse);			
			break;
		case 1:
			body.AddForce(new Vector2(Speed, Jumping), ForceMode2D.Impulse);
			Debug.Log("4");
			rightjump = true;
			break;
		case -1:
			body.AddForce(new Vector2(-Speed, Jumping), ForceMode2D.Impulse);
			Debug.Log("5");
			leftjump = true;
			break;
		}
	}

    /// <summary>
    /// Moves the hero sideways while it is airborne. Both ways move at three quarters of Speed.
    /// </summary>
    private void AirMoving()
    {
         if (swipeRight == true)
         {
            if (FacingRight)
            {
                // The vector is multiplied by Speed first, so 3/4 is applied to a float vector and
                // does not collapse to integer 0.
                transform.Translate(Vector2.right * Speed  * 3/4 * Time.deltaTime);
            }
            else if (!FacingRight)
            {
                Flip();
                transform.Translate(Vector2.right * Speed * 3/4 * Time.deltaTime);
            }

         }
         else if (swipeLeft == true)
         {
            if (FacingRight)
            {
                Flip();
                transform.Translate(Vector2.left * Speed  * 3/4 * Time.deltaTime);
            }
            else if (!FacingRight)
            {
                transform.Translate(Vector2.left * Speed  * 3/4 *Time.deltaTime);
            }
         }
    }

    void Flip()
    {
        // Flipping is done by negating the x scale, which mirrors the sprite and any child
        // objects.
        FacingRight = !FacingRight;

        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;   
    }
}
