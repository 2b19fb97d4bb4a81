/*
 * Covers the meteor stage. The Meteor helper assembles a meteor and fixes its colour flags. The
 * facts check the spawner's slots, rate and colours, what destroys a meteor or kills the player,
 * the colour-matching shield with its trigger zone, and the anti-gravity zone's camera turn and
 * meteor lift.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J16_MeteorShowerTests : GameTest
{
    static Meteor_Move_S12 Meteor(bool r = true, bool g = false, bool prefab = false)
    {
        var m = Obj("Meteor", "Meteor");
        m.AddComponent<Rigidbody2D>();
        m.AddComponent<SpriteRenderer>();
        m.AddComponent<CircleCollider2D>();
        var move = m.AddComponent<Meteor_Move_S12>();
        (move.xmax, move.ymax, move.tmax) = (3, 4, 5);
        // The colour flags are set only after the prefab registration or first frame, so the
        // caller's R and G are what the meteor holds from then on.
        if (prefab) Host.Prefab(m);
        else Host.Frame();
        (move.R, move.G) = (r, g);
        return move;
    }

    static GameObject Collider(string name, string tag = "Untagged")
    {
        var g = Obj(name, tag);
        g.AddComponent<BoxCollider2D>();
        return g;
    }

    [Fact]
    public void TheSpawnerMakesColouredMeteorsAtItsSlotsAndAtItsRate()
    {
        // A fixed seed makes the spawned counts, colours and velocities repeatable.
        UnityEngine.Random.InitState(3);
        var prefab = Meteor(prefab: true);
        var spawner = Obj("Spawner").AddComponent<Meteor_Spawn_S12>();
        spawner.spawnpos = Enumerable.Range(0, 22).Select(i => Obj("Slot " + i).transform).ToArray();
        foreach (var (slot, i) in spawner.spawnpos.Select((s, i) => (s, i))) slot.position = new Vector3(i, 10, 0);
        (spawner.asteroid, spawner.SpawnRate) = (prefab.gameObject, 1f);
        Host.Frame();
        // Instantiated copies keep the prefab's Meteor tag, which is what these tag searches
        // count.
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("Meteor").Length);
        Host.Run(0.5f);
        Assert.Equal(8, GameObject.FindGameObjectsWithTag("Meteor").Length);
        Host.Run(5f);
        var meteors = GameObject.FindGameObjectsWithTag("Meteor").Select(m => m.GetComponent<Meteor_Move_S12>()).ToArray();
        Assert.Equal(4 * 6 + 2 * 12, meteors.Length);
        Assert.Contains(meteors, m => m.transform.position.x == 11);
        Assert.All(meteors, m => Assert.Equal(10, m.transform.position.y));
        // Both flags give yellow, R alone gives red and otherwise green; the next line requires
        // all three combinations to occur.
        Assert.All(meteors, m => Assert.Equal(m.R && m.G ? Color.yellow : m.R ? Color.red : Color.green, m.GetComponent<SpriteRenderer>().color));
        Assert.Equal(3, meteors.Select(m => (m.R, m.G)).Distinct().Count());
        var v = meteors.Select(m => m.GetComponent<Rigidbody2D>().velocity).ToArray();
        // Velocities stay within bounds that match the prefab's xmax 3 and ymax 4: x from -3 to 2
        // and y from -4 to 3. They must also vary among meteors.
        Assert.True(v.All(p => p.x >= -3 && p.x <= 2 && p.y >= -4 && p.y <= 3) && v.Distinct().Count() > 10);
    }

    [Fact]
    public void TheGroundTakesAMeteorThePlayerDiesAndTheAreaEdgeTakesMeteorsOnly()
    {
        var m = Meteor();
        // A Player-tagged collider sets the global death flag; the same meteor then meets the
        // ground.
        Send(m.gameObject, "OnCollisionEnter2D", Collider("Player", "Player"));
        Assert.True(Player_GameManager.Death);
        Send(m.gameObject, "OnCollisionEnter2D", Collider("Ground", "Ground"));
        // Destroy takes effect at the end of the frame, so one frame passes before the meteor
        // reads as gone.
        Host.Frame();
        Assert.False(m);
        var area = Obj("Area").AddComponent<Meteor_Destory_S12>().gameObject;
        var other = Collider("Rock");
        m = Meteor();
        // On exit the area edge removes only the Meteor-tagged object; the untagged rock stays.
        Send(area, "OnTriggerExit2D", other);
        Send(area, "OnTriggerExit2D", m.gameObject);
        Host.Frame();
        Assert.False(m);
        Assert.True(other);
    }

    [Fact]
    public void TheShieldTakesMeteorsOfItsOwnColourOnly()
    {
        var shield = Obj("Shield").AddComponent<Shield_ChangePhase_S12>();
        shield.gameObject.AddComponent<SpriteRenderer>();
        var on = Obj("Zone").AddComponent<Trigger_On>();
        Host.Frame();
        shield.Button_R = true;
        Host.Frame();
        Assert.Equal(Color.red, shield.GetComponent<SpriteRenderer>().color);
        Meteor_Move_S12 red = Meteor(), green = Meteor(false, true);
        // A red shield removes the red meteor but lets the green one through.
        Send(shield.gameObject, "OnTriggerEnter2D", green.gameObject);
        Send(shield.gameObject, "OnTriggerEnter2D", red.gameObject);
        Host.Frame();
        Assert.True(green && !red);
        shield.Button_G = true;
        Host.Frame();
        // With G added the shield shows yellow, which still does not take the green meteor.
        Assert.Equal(Color.yellow, shield.GetComponent<SpriteRenderer>().color);
        Send(shield.gameObject, "OnTriggerEnter2D", green.gameObject);
        Host.Frame();
        Assert.True(green);
        shield.gameObject.AddComponent<CircleCollider2D>();
        // The zone's Enter flag rises only for the shield, which was just given a collider. Any
        // exit clears the flag, even a meteor's.
        Send(on.gameObject, "OnTriggerEnter2D", green.gameObject);
        Assert.False(on.Enter);
        Send(on.gameObject, "OnTriggerEnter2D", shield.gameObject);
        Assert.True(on.Enter);
        Send(on.gameObject, "OnTriggerExit2D", green.gameObject);
        Assert.False(on.Enter);
    }

    [Fact]
    public void TheAntiGravityZoneTurnsTheCameraAndLiftsMeteors()
    {
        var zone = Obj("Zone").AddComponent<AntiGravityZone_S12>();
        (zone.Cam, zone.speed) = (Obj("Camera").transform, 30f);
        var hero = Collider("Hero", "Player");
        var m = Meteor();
        Host.Frame();
        // The hero enters first. The meteor's entry flips its gravity scale to -0.5, and its exit
        // sets 0.5.
        Send(zone.gameObject, "OnTriggerEnter2D", hero);
        Send(zone.gameObject, "OnTriggerEnter2D", m.gameObject);
        Assert.Equal(-0.5f, m.GetComponent<Rigidbody2D>().gravityScale);
        Host.Run(1f);
        // At speed 30 the camera turns about 30 degrees in the first second and settles near 90 by
        // 4 s.
        Assert.InRange(zone.Cam.rotation.eulerAngles.z, 29f, 31f);
        Host.Run(3f);
        Assert.InRange(zone.Cam.rotation.eulerAngles.z, 89.9f, 90.6f);
        Send(zone.gameObject, "OnTriggerExit2D", m.gameObject);
        Assert.Equal(0.5f, m.GetComponent<Rigidbody2D>().gravityScale);
    }
}
