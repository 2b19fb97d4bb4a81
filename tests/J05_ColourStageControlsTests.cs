/*
 * Each test puts the colour-stage hero at x 0 above a ground box at y -2 and runs one frame, so
 * Ground comes only from the hero's own check; swipes walk at Speed 1, taps jump with Jumping 10,
 * and a second finger's tap during a held rightward swipe jumps right.
 */
using UnityEngine;
using Xunit;

public class J05_ColourStageControlsTests : GameTest
{
    readonly GameObject hero, ground, panel;
    readonly ColorPlayer_TouchMovement tch;
    readonly Rigidbody2D body;
    static readonly Vector2 mid = new Vector2(900, 500), second = new Vector2(400, 500);

    public J05_ColourStageControlsTests()
    {
        Obj("Main Camera", "MainCamera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        hero = Obj("Hero", "Player");
        body = hero.AddComponent<Rigidbody2D>();
        hero.AddComponent<Animator>();
        tch = hero.AddComponent<ColorPlayer_TouchMovement>();
        tch.Speed = 1f;
        tch.Jumping = 10f;
        tch.JumpCount = 1;
        tch.touchable = true;
        tch.uncle = panel = Obj("Light Buttons");
        panel.SetActive(false);
        ground = Obj("Ground", "Ground");
        ground.AddComponent<BoxCollider2D>().size = new Vector2(40, 1);
        ground.transform.position = new Vector3(0, -2, 0);
        Host.Frame();
    }

    /// <summary>Finger 0 swipes right and stays down; a second finger taps.</summary>
    void SwipeRightAndTap()
    {
        Input.SetTouches(new Touch { position = mid, phase = TouchPhase.Began });
        Host.Frame();
        Input.SetTouches(new Touch { position = mid + new Vector2(50, 0), phase = TouchPhase.Moved });
        Host.Frame();
        var held = new Touch { position = mid + new Vector2(50, 0), phase = TouchPhase.Stationary };
        Input.SetTouches(held, new Touch { position = second, phase = TouchPhase.Began });
        Host.Frame();
        Input.SetTouches(held, new Touch { position = second, phase = TouchPhase.Ended });
        Host.Frame();
        Input.SetTouches(held);
        // Finger 0 is still down when the helper returns, so the swipe never ends inside it.
        Host.Frame();
    }

    [Fact]
    public void SwipesWalkTapsJumpAndASwipeWithATapJumpsRight()
    {
        Assert.True(tch.Ground);
        Host.Swipe(mid, mid - new Vector2(50, 0), 0.48f);
        // Speed 1 over a swipe of about half a second walks about 0.5 units left.
        Assert.InRange(hero.transform.position.x, -0.55f, -0.45f);
        Host.Tap(mid);
        Host.Frame();
        Assert.Equal(new Vector2(0, 10), body.velocity);
        // Down times 0 is a zero vector, so the next check sees the jump alone.
        body.velocity = Vector2.down * 0;
        SwipeRightAndTap();
        // An x of 1 is Speed 1 to the right, and a y of 10 is Jumping.
        Assert.Equal(new Vector2(1, 10), body.velocity);
    }

    [Fact]
    public void ASecondRightJumpIsRefusedOnTheRightCornerOnly()
    {
        ground.GetComponent<BoxCollider2D>().size = new Vector2(2, 1);
        // The ground now spans x 0.6 to 2.6, only to the hero's right, yet Ground stays true; the
        // second rightward jump leaves the velocity at (1, 10).
        ground.transform.position = new Vector3(1.6f, -2, 0);
        SwipeRightAndTap();
        Assert.Equal(new Vector2(1, 10), body.velocity);
        Assert.True(tch.Ground);
        SwipeRightAndTap();
        Assert.Equal(new Vector2(1, 10), body.velocity);
    }

    [Fact]
    public void TheGroundProbesAndAirMovesAlikeBothWays()
    {
        ground.GetComponent<BoxCollider2D>().size = new Vector2(0.2f, 1);
        Host.Frame();
        Assert.True(tch.Ground);
        ground.transform.position = new Vector3(-0.7f, -2, 0);
        Host.Frame();
        // A 0.2-wide strip at x -0.7 (from -0.8 to -0.6) still counts, so the hero's check reaches
        // at least 0.6 to its left.
        Assert.True(tch.Ground);
        ground.transform.position = new Vector3(0, -3, 0);
        Host.Frame();
        // At y -3 the box's top is at -2.5 and out of reach; at y -2 its top, at -1.5, was found.
        Assert.False(tch.Ground);
        hero.GetComponent<Animator>().Play("Jump");
        Host.Swipe(mid, mid + new Vector2(50, 0), 0.5f);
        float right = hero.transform.position.x;
        Host.Swipe(mid, mid - new Vector2(50, 0), 0.5f);
        Assert.InRange(right, 0.38f, 0.4f);
        // At precision 4, the left swipe brought the hero back to x 0, so air moves match in both
        // directions.
        Assert.Equal(right, right - hero.transform.position.x, 4);
    }

    [Fact]
    public void TouchesOnTheButtonSquaresAreLeftToThemWhileThePanelShows()
    {
        var onCancel = new Vector2(1800, 50);
        panel.SetActive(true);
        Host.Swipe(onCancel, onCancel - new Vector2(50, 0), 0.5f);
        Assert.Equal(0f, hero.transform.position.x);
        panel.SetActive(false);
        Host.Swipe(onCancel, onCancel - new Vector2(50, 0), 0.5f);
        Assert.True(hero.transform.position.x < -0.4f);
    }
}
