/*
 * Drives the laser stage through the GameTest host. The constructor builds a hero that beams can
 * hit, and the Gun, Block and Fire helpers place guns, mirrors, walls and segmented beams. Each
 * fact taps objects and advances time, then checks beam geometry, puzzle and death flags, or input
 * blocking by the minimap.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J15_LasersTests : GameTest
{
    /// <summary>
    /// Shared hero at y -20, below the guns at y 0, so an upward beam reaches it only when a test
    /// moves it into the path.
    /// </summary>
    readonly GameObject hero;

    public J15_LasersTests()
    {
        Obj("Main Camera", "MainCamera").AddComponent<Camera>();
        hero = Obj("Hero", "Player");
        hero.AddComponent<BoxCollider2D>().transform.position = new Vector3(0, -20, 0);
        hero.AddComponent<Renderer>();
        hero.AddComponent<Rigidbody2D>();
        hero.AddComponent<Animator>();
        hero.AddComponent<Player_LaserHit>();
        hero.AddComponent<Player_TouchMovement>().uncle = Obj("Light Buttons");
    }

    /// <summary>A gun at x pointing along its up, turned by angle, with its laser one unit out.</summary>
    static T Gun<T>(float x, float angle = 0) where T : MonoBehaviour, new()
    {
        // Taps land on this gun body, which holds the collider and Laser_Activation. The returned
        // component sits on the child laser, so tests reach the gun again through
        // transform.parent.
        var gun = Obj("Gun");
        gun.AddComponent<BoxCollider2D>();
        gun.AddComponent<Laser_Activation>();
        gun.transform.position = new Vector3(x, 0, 0);
        var laser = Obj("Laser", parent: gun);
        laser.transform.localPosition = new Vector3(0, 1, 0);
        // The laser's offset is in the gun's frame, so this rotation carries it along: at -45
        // degrees (0, 1) becomes about (0.71, 0.71), aiming up and to the right.
        gun.transform.rotation = Quaternion.Euler(0, 0, angle);
        laser.AddComponent<LineRenderer>();
        return laser.AddComponent<T>();
    }

    static GameObject Block(string tag, Vector3 at, Vector2 size, float angle = 0)
    {
        // Name and tag share one string, so Mirror and Wall blocks differ only by that string and
        // by their sizes.
        var b = Obj(tag, tag);
        b.AddComponent<BoxCollider2D>().size = size;
        b.transform.position = at;
        b.transform.rotation = Quaternion.Euler(0, 0, angle);
        return b;
    }

    Laser_Fire Fire(float x, float angle = 0)
    {
        var fire = Gun<Laser_Fire>(x, angle);
        // One renderer per straight stretch of the beam; the seven-mirror fact reads segment 7.
        fire.lines = Enumerable.Range(0, 10).Select(i => Obj("Segment " + i).AddComponent<LineRenderer>()).ToArray();
        fire.player = hero;
        return fire;
    }

    [Fact]
    public void ATappedGunsBeamBouncesOffAMirrorAndEndsOnAWall()
    {
        var laser = Gun<Laser>(0);
        Block("Mirror", new Vector3(0, 5, 0), new Vector2(2, 0.2f), 45);
        Block("Wall", new Vector3(5, 5, 0), new Vector2(1, 4));
        Host.Frame();
        Assert.False(laser.GetComponent<LineRenderer>().enabled);
        Tap(laser.transform.parent.gameObject);
        var line = laser.GetComponent<LineRenderer>();
        Assert.True(line.enabled);
        // The mirror is 0.2 thick and turned 45 degrees, so straight above x 0 its lower face lies
        // 0.1 / cos 45 ≈ 0.14 below y 5, near 4.86.
        Assert.InRange(line.GetPosition(1).y, 4.8f, 4.9f);
        // The reflected ray runs along +x at that height and stops on the wall's left face, at 5 -
        // 1/2 = 4.5.
        Assert.InRange(line.GetPosition(2).x, 4.48f, 4.5f);
        Assert.InRange(line.GetPosition(2).y, 4.8f, 4.9f);
    }

    [Fact]
    public void ThreeBeamsOnTheCentreSolveThePuzzleAndTheMonsterVanishes()
    {
        Block("Center Laser", new Vector3(0, 6, 0), new Vector2(4, 4));
        // The guns sit at (-4, 0) turned -45, at (0, 0) upright and at (4, 0) turned 45, so all
        // three beams meet the block's lower face, y 4, at x 0.
        var fires = new[] { Fire(-4, -45), Fire(0), Fire(4, 45) };
        var contact = Obj("Center").AddComponent<Laser_Contact>();
        (contact.l1, contact.l2, contact.l3) = (fires[0], fires[1], fires[2]);
        contact.line = contact.gameObject.AddComponent<LineRenderer>();
        contact.DeathTrigger = Obj("DeathTrigger");
        var monster = Obj("Monster").AddComponent<Monster_Puzzle_S10>();
        monster.gameObject.AddComponent<SpriteRenderer>().color = new Color(0, 0, 0);
        (monster.center, monster.centerline, monster.cam, monster.doing) = (contact.gameObject, Obj("Center Line"), Obj("Camera"), true);
        (monster.up, monster.left, monster.right) = (fires[1].transform.parent.gameObject, fires[0].transform.parent.gameObject, fires[2].transform.parent.gameObject);
        (monster.col1, monster.col2, monster.col3) = (fires[0].transform.parent.gameObject.AddComponent<CircleCollider2D>(), Obj("C2").AddComponent<CircleCollider2D>(), Obj("C3").AddComponent<CircleCollider2D>());
        Host.Frame();
        Tap(monster.left);
        Tap(monster.up);
        Host.Frame();
        Assert.False(contact.puzzle);
        Tap(monster.right);
        Host.Frame();
        Assert.True(contact.puzzle && contact.line.enabled);
        // Assert.False on a Unity object passes once the object is destroyed, so solving the
        // puzzle removes the death trigger.
        Assert.False(contact.DeathTrigger);
        Host.Run(2.5f);
        Assert.InRange(monster.GetComponent<SpriteRenderer>().color.r, 0.45f, 0.55f);
        Host.Run(2.6f);
        Assert.False(monster.GetComponent<SpriteRenderer>().enabled);
        Assert.Equal(Vector3.zero, monster.cam.transform.localPosition);
        Assert.False(monster.up.GetComponent<Laser_Activation>().Active || monster.col1.enabled || monster.centerline.activeSelf);
    }

    [Fact]
    public void ABeamRestingOnThePlayerAfterSevenMirrorsKillsInThreeSeconds()
    {
        var fire = Fire(0, -45);
        // The mirror faces lie at y ±2.9. The -45 beam from (0.71, 0.71) bounces at x ≈ 2.9, 8.7,
        // 14.5, 20.3, 26.1, 31.9 and 37.7, and segment 7 then descends from y 2.9 onto the hero
        // near x 40.
        Block("Mirror", new Vector3(40, 3, 0), new Vector2(80, 0.2f));
        Block("Mirror", new Vector3(40, -3, 0), new Vector2(80, 0.2f));
        hero.transform.position = new Vector3(40, 0, 0);
        Host.Frame();
        Tap(fire.transform.parent.gameObject);
        // The beam must rest on the hero for about three seconds: after 2.9 s the player is alive,
        // and by 3.1 s the player is dead.
        Host.Run(2.9f);
        Assert.Same(hero, fire.hit.collider.gameObject);
        Assert.InRange(fire.lines[7].GetPosition(1).x, 39.5f, 40.5f);
        Assert.False(Player_GameManager.Death);
        Host.Run(0.2f);
        Assert.True(Player_GameManager.Death);
    }

    [Fact]
    public void TheMinimapBlocksGunsAndMirrorsUntilTheNextTouch()
    {
        var gun = Gun<Laser>(0).transform.parent.gameObject;
        var mirror = Block("Mirror", new Vector3(0, 5, 0), new Vector2(2, 0.2f)).AddComponent<Mirror_Rotate_S10>();
        mirror.speed = 30f;
        var map = Obj("Map").AddComponent<Map_MiniMap_S10>();
        (map.main, map.mini, map.player) = (Obj("Main"), Obj("Mini"), hero);
        (map.lasers, map.mirrors, map.las, map.mir) = (new[] { gun }, new[] { mirror.gameObject }, new Laser_Activation[1], new Mirror_Rotate_S10[1]);
        Host.Frame();
        Tap(mirror.gameObject);
        Host.Run(1.5f);
        Assert.InRange(mirror.transform.rotation.eulerAngles.z, 30f, 31f);
        Tap(map.gameObject);
        Assert.False(map.main.activeSelf || hero.GetComponent<Player_TouchMovement>().enabled);
        Tap(gun);
        Tap(mirror.gameObject);
        Host.Run(1.5f);
        Assert.False(gun.GetComponent<Laser_Activation>().Active);
        Assert.InRange(mirror.transform.rotation.eulerAngles.z, 30f, 31f);
        // A tap on a bare screen point is the touch that closes the map and restores input.
        Host.Tap(Vector2.up);
        Assert.True(map.main.activeSelf && hero.GetComponent<Player_TouchMovement>().enabled);
        Tap(gun);
        Assert.True(gun.GetComponent<Laser_Activation>().Active);
    }
}
