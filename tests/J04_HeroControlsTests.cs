/*
 * Each test starts with a camera, the hero on a ground box and a fade-in, lets 3.1 seconds pass
 * and sends a landing; it then swipes or taps in screen pixels and checks how far the hero walks
 * at Speed 4, when it jumps, and which screen areas or objects take the touch instead.
 */
using UnityEngine;
using Xunit;

public class J04_HeroControlsTests : GameTest
{
    readonly GameObject hero, ground, panel;
    readonly Player_TouchMovement tch;
    readonly Rigidbody2D body;
    static readonly Vector2 mid = new Vector2(900, 500);

    public J04_HeroControlsTests()
    {
        var cam = Obj("Main Camera", "MainCamera");
        cam.AddComponent<Camera>();
        cam.transform.position = new Vector3(0, 0, -10);
        hero = Obj("Hero", "Player");
        body = hero.AddComponent<Rigidbody2D>();
        hero.AddComponent<Animator>();
        tch = hero.AddComponent<Player_TouchMovement>();
        tch.Speed = 4f;
        tch.Jumping = 10f;
        tch.JumpCount = 1;
        tch.uncle = panel = Obj("Light Buttons");
        panel.SetActive(false);
        ground = Obj("Ground", "Ground");
        ground.AddComponent<BoxCollider2D>().size = new Vector2(40, 2);
        ground.transform.position = new Vector3(0, -3, 0);
        var fade = Obj("Fade");
        fade.AddComponent<Renderer>();
        var fadeIn = fade.AddComponent<Camera_FadeIn>();
        fadeIn.timer = 1f;
        fadeIn.speed = 1f;
        Host.Run(3.1f);
        Send(hero, "OnCollisionEnter2D", ground);
    }

    [Fact]
    public void SwipesWalkAndFlipAndATapJumpsOnceUntilLanding()
    {
        Assert.True(tch.touchable);
        Host.Swipe(mid, mid + new Vector2(100, 0), 0.98f);
        // Speed 4 over a swipe of about a second walks the hero about 4 units.
        Assert.InRange(hero.transform.position.x, 3.9f, 4.1f);
        Assert.False(hero.GetComponent<Animator>().GetBool("Run"));
        Host.Swipe(mid, mid - new Vector2(100, 0));
        // A leftward swipe turns the hero by setting its x scale to -1.
        Assert.Equal(-1f, hero.transform.localScale.x);

        Host.Tap(mid);
        Host.Frame();
        Assert.Equal(10f, body.velocity.y);
        Host.Tap(mid);
        Host.Frame();
        // With JumpCount 1, a second tap before landing changes nothing.
        Assert.Equal(10f, body.velocity.y);
        Send(hero, "OnCollisionEnter2D", ground);
        Host.Tap(mid);
        Host.Frame();
        // After the landing, the third jump adds 10 to the 10 still on the body, giving 20.
        Assert.Equal(20f, body.velocity.y);
    }

    [Fact]
    public void TheStairTakesJumpsAwayWhileTouched()
    {
        var stair = Obj("Stair").AddComponent<Stair_jumpDisable_S2>().gameObject;
        Send(stair, "OnCollisionEnter2D", hero.AddComponent<BoxCollider2D>().gameObject);
        Assert.Equal(0, tch.JumpCount);
        Send(stair, "OnCollisionExit2D", hero);
        Assert.Equal(1, tch.JumpCount);
    }

    [Fact]
    public void ATouchOverAMirrorStopsSwipes()
    {
        hero.AddComponent<Player_Mirrorhit_S10>();
        // The mirror's 3D collider is placed at the world point under the touch.
        Obj("Mirror").AddComponent<BoxCollider>().transform.position = Camera.main.ScreenToWorldPoint(mid);
        Host.Swipe(mid, mid + new Vector2(100, 0), 0.5f);
        Assert.Equal(0f, hero.transform.position.x);
        Host.Frame();
        // mirrorhit clears a frame after the touch ends.
        Assert.False(tch.mirrorhit);
    }

    [Fact]
    public void ATouchStartingOnPauseDoesNotMoveTheHero()
    {
        // The touch starts in the top-left corner, where pause sits; it is ignored even though it
        // ends elsewhere.
        Host.Swipe(new Vector2(50, 1000), new Vector2(250, 1000), 0.5f);
        Assert.Equal(0f, hero.transform.position.x);
    }

    [Fact]
    public void TheColourSquaresBlockOnlyWhileTheButtonsShow()
    {
        var onR = new Vector2(1400, 50);
        panel.SetActive(true);
        Host.Swipe(onR, onR + new Vector2(100, 0), 0.5f);
        Assert.Equal(0f, hero.transform.position.x);
        panel.SetActive(false);
        Host.Swipe(onR, onR + new Vector2(100, 0), 0.5f);
        // With the panel hidden, the same swipe walks for 0.5 seconds at Speed 4, about 2 units.
        Assert.True(hero.transform.position.x > 1.5f);
    }

    [Fact]
    public void NoWalkingOffTheGroundAndNoTouchOnABulb()
    {
        var bulb = Obj("Bulb", "LightBulb");
        bulb.AddComponent<CircleCollider2D>().radius = 1f;
        bulb.transform.position = Camera.main.ScreenToWorldPoint(mid);
        Host.Swipe(mid, mid + new Vector2(100, 0), 0.5f);
        Assert.Equal(0f, hero.transform.position.x);
        ground.transform.position = new Vector3(0, -30, 0);
        Send(hero, "OnCollisionEnter2D", ground);
        // Ground 30 units below stays out of reach, so the collision alone does not set Ground.
        Assert.False(tch.Ground);
        Host.Swipe(new Vector2(100, 500), new Vector2(300, 500), 0.5f);
        // Off the ground, even a clear swipe does not walk.
        Assert.Equal(0f, hero.transform.position.x);
    }
}
