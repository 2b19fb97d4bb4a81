/*
 * Touch controls for a 2D character, following the same swipe and tap scheme as
 * ColorPlayer_TouchMovement with a different ground check. OnCollisionEnter2D casts five downward
 * rays to set Ground, refill Jumpable and drop pending jumps. Update repeats that ray test only
 * while falling faster than 2 units a second, and it does not refill Jumpable. Update turns the
 * first touch into swipe flags or a jump request through Moving and Moving2, away from six
 * on-screen button rectangles. FixedUpdate walks and jumps from the ground, and two air-steering
 * speeds depend on whether the animator is in Jump or RunningJump.
 */
using UnityEngine;

public class Player_TouchMovement : MonoBehaviour 
{
    private bool FacingRight = true;

    public float distance;
    public bool hasSwiped = false;
    public bool swipeLeft = false;
    public bool swipeRight = false;
    public bool jumpButton = false;

    public bool Movable = true;
    public bool Ground = false;
    public float Jumping;
    public float Speed;

    public int JumpCount;
    public int Jumpable;

    private Rigidbody2D body;

    public Vector2 test;
    public Vector2 ini;
    public int check = 0;

    private Animator anim;

    /// <summary>
    /// Screen-pixel rectangles with the origin at the bottom left, built once in Start.
    /// </summary>
    private Rect Rbutton;
    private Rect Gbutton;
    private Rect Bbutton;
    private Rect Cancel;
    private Rect Pause;
    private Rect Question;

    public GameObject uncle;

    private Vector2 buttonsize;

    public bool buttonarea = false;

    public bool mirrorhit = false;

    public bool touchable = false;

    /// <summary>
    /// The rigidbody's vertical velocity, copied each frame in Update.
    /// </summary>
    public float vspeed;
    

	void Start () 
    {
        // With a 1000-pixel-wide screen each button is 100 square: R at (700,0), G at (800,100), B
        // and Cancel at x 900, Pause at the top left and Question at the top right.
        this.buttonsize = new Vector2(Screen.width / 10, Screen.width / 10);

        Rbutton = new Rect(new Vector2(Screen.width * 7 / 10, 0), buttonsize);
        Gbutton = new Rect(new Vector2(Screen.width * 8 / 10, Screen.width / 10), buttonsize);
        Bbutton = new Rect(new Vector2(Screen.width * 9 / 10, Screen.width * 2 / 10), buttonsize);
        Cancel = new Rect(new Vector2(Screen.width * 9 / 10, 0), buttonsize);
        Pause = new Rect(new Vector2(0, Screen.height - Screen.width / 10), buttonsize);
        Question = new Rect(new Vector2(Screen.width * 9 / 10, Screen.height - Screen.width / 10), buttonsize);

        anim = GetComponent<Animator>();

        body = gameObject.GetComponent<Rigidbody2D>();
    }

    void OnCollisionEnter2D()
    {
        // The outer rays start ±0.6 from centre and 1.9 below it and reach 2.6; the centre ray
        // covers 2.57 to 2.58 below, and the inner rays at ±0.3 cover 2.51 to 2.56.
        Vector2 rayplayer1 = new Vector2(transform.position.x + 0.6f, transform.position.y - 1.9f);
        Vector2 rayplayer2 = new Vector2(transform.position.x - 0.6f, transform.position.y - 1.9f);
        Vector2 rayplayer3 = new Vector2(transform.position.x, transform.position.y - 2.57f);

        Vector2 rayplayer4 = new Vector2(transform.position.x + 0.3f, transform.position.y - 2.51f);
        Vector2 rayplayer5 = new Vector2(transform.position.x - 0.3f, transform.position.y - 2.51f);

        RaycastHit2D hit = Physics2D.Raycast(rayplayer1, Vector2.down, 0.7f);
        RaycastHit2D hit1 = Physics2D.Raycast(rayplayer2, Vector2.down, 0.7f);
        RaycastHit2D hit2 = Physics2D.Raycast(rayplayer3, Vector2.down, 0.01f);
        RaycastHit2D hit3 = Physics2D.Raycast(rayplayer4, Vector2.down, 0.05f);
        RaycastHit2D hit4 = Physics2D.Raycast(rayplayer5, Vector2.down, 0.05f);

        // Any one of the five rays hitting counts as ground; only this path refills Jumpable and
        // clears a pending jump.
        if (hit.collider || hit1.collider || hit2.collider || hit3.collider || hit4.collider)
        {
            Ground = true;
            Jumpable = JumpCount;
            jumpButton = false;
        }
        else
        {
            Ground = false;
        }
    }

    void Update()
    {
        vspeed = body.velocity.y;

        // Rising, or falling at -2 or slower, leaves Ground as the last collision or Jump set it;
        // at -3 the rays run and can clear Ground, for example after walking off a ledge.
        if (vspeed < -2.0f)
        {
            Vector2 rayplayer1 = new Vector2(transform.position.x + 0.6f, transform.position.y - 1.9f);
            Vector2 rayplayer2 = new Vector2(transform.position.x - 0.6f, transform.position.y - 1.9f);
            Vector2 rayplayer3 = new Vector2(transform.position.x, transform.position.y - 2.57f);

            Vector2 rayplayer4 = new Vector2(transform.position.x + 0.3f, transform.position.y - 2.51f);
            Vector2 rayplayer5 = new Vector2(transform.position.x - 0.3f, transform.position.y - 2.51f);

            RaycastHit2D hit = Physics2D.Raycast(rayplayer1, Vector2.down, 0.7f);
            RaycastHit2D hit1 = Physics2D.Raycast(rayplayer2, Vector2.down, 0.7f);
            RaycastHit2D hit2 = Physics2D.Raycast(rayplayer3, Vector2.down, 0.01f);
            RaycastHit2D hit3 = Physics2D.Raycast(rayplayer4, Vector2.down, 0.05f);
            RaycastHit2D hit4 = Physics2D.Raycast(rayplayer5, Vector2.down, 0.05f);

            if (hit.collider || hit1.collider || hit2.collider || hit3.collider || hit4.collider)
            {
                Ground = true;
            }
            else
            {
                Ground = false;
            }
        }

        if(uncle.activeInHierarchy == true)
        {
            buttonarea = true;
        }
        else if(!uncle.activeInHierarchy)
        {
            buttonarea = false;
        }

        if (Input.touchCount > 0 && touchable == true )
        {
            Touch touch = Input.GetTouch(0);

            if (touch.phase == TouchPhase.Began)
            {
                ini = Input.GetTouch(0).position;
                test = Camera.main.ScreenToWorldPoint(ini);
            }

            if(buttonarea == true)
            {
                // Touches that begin on any of the six buttons are ignored while uncle is active.
                if (!Rbutton.Contains(ini) && !Gbutton.Contains(ini) && !Bbutton.Contains(ini) && !Cancel.Contains(ini) && !Pause.Contains(ini) && !Question.Contains(ini))
                {
                    Moving();
                }
            }
            else if(!buttonarea && !Cancel.Contains(ini) && !Pause.Contains(ini) && !Question.Contains(ini))
            {
                Moving();
            }
        }
        else
        {
            hasSwiped = false;
            swipeLeft = false;
            swipeRight = false;
            anim.SetBool("Run", false);
        }

        // Air steering is 3/4 Speed in the Jump state and 1/8 Speed in RunningJump, both only
        // while not grounded.
        if (anim.GetCurrentAnimatorStateInfo(0).IsName("Jump") && !Ground)
        {
            AirMoving();
        }
        else if (anim.GetCurrentAnimatorStateInfo(0).IsName("RunningJump") && !Ground)
        {
            AirMoving2();
        }

        anim.SetBool("Grounded", Ground);
    }

    private void Moving()
    {
        // Touches that start on a LightBulb- or Hint-tagged collider, or any touch while mirrorhit
        // is true, never reach Moving2.
        RaycastHit2D hit = Physics2D.Raycast(test, new Vector2(test.x + 0.1f, test.y + 0.1f), 0.1f);

        if (mirrorhit == false)
        {
            if(hit.collider)
            {
                if(hit.collider.tag != "LightBulb" && hit.collider.tag != "Hint")
                {
                    Moving2();
                }
            }
            else if (!hit.collider)
            {
                Moving2();
            }
        }
    }

    private void Moving2()
    {
        Touch touch = Input.GetTouch(0);

        // The delta is start minus current, so a positive deltaX means the finger moved left; a
        // drag over 10 pixels sets one direction, and the latch holds it until the touch ends.
        if (touch.phase == TouchPhase.Moved && !hasSwiped)
        {
            float deltaX = ini.x - Input.GetTouch(0).position.x;
            float deltaY = ini.y - Input.GetTouch(0).position.y;
            distance = Mathf.Sqrt(deltaX * deltaX + deltaY * deltaY);
            bool horizontal = Mathf.Abs(deltaX) > Mathf.Abs(deltaY);
            if (distance > 10f)
            {
                if (horizontal && deltaX > 0)
                {
                    swipeLeft = true;
                    hasSwiped = true;

                    anim.SetBool("Run", true);
                }
                else if(horizontal && deltaX <= 0)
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
                // A single touch ending without a swipe counts as a tap and requests a jump; short
                // or vertical drags end up here too.
                if (Input.touchCount == 1)
                {
                    if (touch.phase == TouchPhase.Ended && hasSwiped == false)
                    {
                        jumpButton = true;
                        return;
                    }
                }

                if(Input.touchCount == 2)
                {
                    // A second finger requests the jump when it goes down, not when it lifts.
                    if (Input.GetTouch(1).phase == TouchPhase.Began)
                    {
                        jumpButton = true;
                    }
                }
                
            }
        }
    }

    private void FixedUpdate()
    {
        // jumpButton is not cleared here, so a request made in the air stays pending until Jump
        // takes it or OnCollisionEnter2D clears it.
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

                // Unlike ColorPlayer_TouchMovement, no direction flag blocks a repeat jump the
                // same way; Jumpable alone decides.
                if (jumpButton == true && Jumpable > 0 )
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
                    transform.Translate(Vector2.left * Speed  * Time.deltaTime);
                }
                else if (!FacingRight)
                {
                    transform.Translate(Vector2.left * Speed  *Time.deltaTime);
                }

                if (jumpButton == true && Jumpable > 0)
                {
					Jump(-1);
                }
            }
            else if (Jumpable > 0 && jumpButton == true)
            {
				Jump(0);
            }
        }
    }

	private void Jump(int code)
	{
		// Ground stays false until a collision, or a fast fall in Update, runs the ray test again.
		Ground = false;
		Jumpable = 0;
		jumpButton = false;
		
		// Code 0 jumps straight up; 1 and -1 add Speed sideways to the right or left.
		switch(code)
		{
		case 0:
			body.AddForce(new Vector2(0, Jumping), ForceMode2D.Impulse);			
			break;
		case 1:
			body.AddForce(new Vector2(Speed, Jumping), ForceMode2D.Impulse);
			Debug.Log("4");
			
			break;
		case -1:
			body.AddForce(new Vector2(-Speed, Jumping), ForceMode2D.Impulse);
			Debug.Log("5");
			
			break;
		}
	}

    private void AirMoving()
    {
         if (swipeRight == true)
         {
            if (FacingRight)
            {
                // Speed multiplies the vector first, so 3/4 here and 1/8 in AirMoving2 act on
                // floats and do not truncate to integer 0.
                transform.Translate(Vector2.right * Speed  * 3/4 * Time.deltaTime);
            }
            else if (!FacingRight)
            {
                Flip();
                transform.Translate(Vector2.right * Speed * 3 / 4 * Time.deltaTime);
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

    private void AirMoving2()
    {
        if (swipeRight == true)
        {
            if (FacingRight)
            {
                transform.Translate(Vector2.right * Speed * 1 / 8 * Time.deltaTime);
            }
            else if (!FacingRight)
            {
                Flip();
                transform.Translate(Vector2.right * Speed * 1 / 8 * Time.deltaTime);
            }

        }
        else if (swipeLeft == true)
        {
            if (FacingRight)
            {
                Flip();
                transform.Translate(Vector2.left * Speed * 1 / 8 * Time.deltaTime);
            }
            else if (!FacingRight)
            {
                transform.Translate(Vector2.left * Speed * 1 / 8 * Time.deltaTime);
            }
        }
    }

    void Flip()
    {
        // Negating the x scale mirrors the sprite; FacingRight must change with it so the walk
        // branches know when to flip.
        FacingRight = !FacingRight;

        Vector3 theScale = transform.localScale;
        theScale.x *= -1;
        transform.localScale = theScale;   
    }
}
