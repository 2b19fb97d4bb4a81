/*
 * Covers moving and falling scenery. The constructor gives the hero a circle collider, a body and
 * touch movement at (0, 1), and Stone builds a boxed sprite with one behaviour. The facts check
 * two carrying platforms, a step stone's fall and return, and a pushed stone's way home and tag
 * changes.
 */
using UnityEngine;
using Xunit;

public class J19_PlatformsAndStonesTests : GameTest
{
    readonly GameObject hero;

    public J19_PlatformsAndStonesTests()
    {
        hero = Obj("Hero", "Player");
        hero.AddComponent<CircleCollider2D>();
        hero.AddComponent<Rigidbody2D>();
        hero.AddComponent<Animator>();
        hero.AddComponent<Player_TouchMovement>().uncle = Obj("Light Buttons");
        hero.transform.position = new Vector3(0, 1, 0);
    }

    static T Stone<T>() where T : MonoBehaviour, new()
    {
        var s = Obj("Stone");
        s.AddComponent<BoxCollider2D>();
        s.AddComponent<SpriteRenderer>();
        return s.AddComponent<T>();
    }

    [Fact]
    public void AHoveringPlatformCarriesThePlayerLeft()
    {
        var platform = Stone<AirMove_Hovering>();
        (platform.player, platform.velocity) = (hero, 2f);
        Host.Frame();
        // At velocity 2 the platform carries the hero 2 units left in one second while the hero's
        // height stays at 1.
        Send(platform.gameObject, "OnCollisionEnter2D", hero);
        Host.Run(1f);
        Assert.InRange(hero.transform.position.x, -2.05f, -1.95f);
        Assert.Equal(1f, hero.transform.position.y, 3);
        // With its collider off, the platform releases the hero from its transform and is
        // destroyed in the next frame.
        platform.GetComponent<BoxCollider2D>().enabled = false;
        Host.Frame();
        Assert.Null(hero.transform.parent);
        Assert.False(platform);
    }

    [Fact]
    public void TheStageTwoPlatformTakesOnlyThePlayerAcrossAndLetsItGo()
    {
        var platform = Stone<AirMove_Hovering_S2>();
        (platform.player, platform.suicide1, platform.suicide2, platform.distance, platform.speed) = (hero, Obj("Wall 1"), Obj("Wall 2"), -3f, 3f);
        var move = hero.GetComponent<Player_TouchMovement>();
        Host.Frame();
        // Contact from a stone rather than the player leaves the platform at x 0.
        Send(platform.gameObject, "OnCollisionEnter2D", Stone<Stones_TagChange>().gameObject);
        Host.Run(0.5f);
        Assert.Equal(0f, platform.transform.position.x);
        Send(platform.gameObject, "OnCollisionEnter2D", hero);
        Host.Run(0.5f);
        Assert.False(move.Movable || platform.suicide1.activeSelf || platform.suicide2.activeSelf);
        Assert.Equal(platform.transform, hero.transform.parent);
        // Speed 3 over distance -3 takes about one second. After that the hero is unparented near
        // x -3, movement is back and the second wall is active.
        Host.Run(1f);
        Assert.True(move.Movable && platform.suicide2.activeSelf);
        Assert.Null(hero.transform.parent);
        Assert.InRange(hero.transform.position.x, -3.1f, -2.9f);
    }

    [Fact]
    public void AStepStoneFallsAfterItsTimerAndComesBack()
    {
        var stone = Stone<StepStone_TouchFall_S11>();
        stone.timer = 1f;
        Host.Frame();
        Send(stone.gameObject, "OnCollisionEnter2D", hero);
        // With timer 1 the stone still shows at 0.9 s and is gone at 1.1 s.
        Host.Run(0.9f);
        Assert.True(stone.GetComponent<SpriteRenderer>().enabled);
        Host.Run(0.2f);
        Assert.False(stone.GetComponent<SpriteRenderer>().enabled || stone.GetComponent<BoxCollider2D>().enabled);
        // One second later both the sprite and the collider are back.
        Host.Run(1f);
        Assert.True(stone.GetComponent<SpriteRenderer>().enabled && stone.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void APushedStoneEasesHomeASecondAfterThePlayerLeavesAndTurnsGroundUnderACircle()
    {
        var stone = Stone<Stones_Return>();
        stone.Speed = 5f;
        var tags = stone.gameObject.AddComponent<Stones_TagChange>();
        Host.Frame();
        Send(stone.gameObject, "OnCollisionEnter2D", hero);
        Assert.Equal("Ground", stone.tag);
        stone.transform.position = new Vector3(3, 0, 0);
        // When the hero leaves, the Ground tag turns to Wall.
        Send(stone.gameObject, "OnCollisionExit2D", hero);
        Assert.Equal("Wall", stone.tag);
        Host.Run(0.9f);
        // The return waits about a second after the exit, then at speed 5 covers the 3 units back
        // to x 0 within 2 s.
        Assert.Equal(3f, stone.transform.position.x);
        Host.Run(2f);
        Assert.InRange(stone.transform.position.x, 0f, 0.01f);
        // This stone has only a box collider, unlike the hero's circle, and its contact leaves the
        // tag as Wall.
        Send(stone.gameObject, "OnCollisionEnter2D", Stone<Stones_TagChange>().gameObject);
        Assert.Equal("Wall", stone.tag);
    }
}
