/*
 * Tests objects that react to the colour of one light created per test in the constructor.
 * Filter_Active picks which filter object is active, and Box_Filter tints its sprite, passes
 * matching filters and breaks into debris on the ground. Filter_Delete destroys what enters it,
 * and the Object_Acivation, Object_activation and Stair_RemoveTogether scripts show sprites only
 * under red and, where asked, in range. Box builds a box with an inactive death trigger and an
 * inactive Debris-tagged explosion. Filter builds a Filter-tagged collider whose name, like
 * "Filter (R)", gives its colour.
 */
using UnityEngine;
using Xunit;

public class J11_ColourLitObjectsTests : GameTest
{
    readonly Light_OnOff light;

    public J11_ColourLitObjectsTests() { light = Light("Light"); }

    Box_Filter Box(bool red = false, bool black = false)
    {
        var box = Obj("Box").AddComponent<Box_Filter>();
        box.gameObject.AddComponent<SpriteRenderer>();
        box.gameObject.AddComponent<BoxCollider2D>();
        (box.red, box.black, box.Bulb) = (red, black, light.gameObject);
        box.DeathTrigger = Obj("DeathTrigger");
        box.DeathTrigger.SetActive(false);
        box.explosion = Obj("Debris", "Debris");
        box.explosion.SetActive(false);
        return box;
    }

    static GameObject Filter(string name)
    {
        var f = Obj(name, "Filter");
        f.AddComponent<BoxCollider2D>();
        return f;
    }

    [Fact]
    public void TheFilterFollowsTheBulbAndARedBoxPassesTheRedFilter()
    {
        var filters = Obj("Filters").AddComponent<Filter_Active>();
        (filters.Filter_R, filters.Filter_G, filters.Filter_Y, filters.Filter_Null, filters.Bulb) =
            (Obj("R"), Obj("G"), Obj("Y"), Obj("None"), light.gameObject);
        var box = Box(red: true);
        Host.Frame();
        Assert.True(filters.Filter_Null.activeSelf);
        // Unity's Color constructor does not clamp, so this matches only if the script writes the
        // same 255 components, not Color.white.
        Assert.Equal(new Color(255, 255, 255), box.GetComponent<SpriteRenderer>().color);
        Press(light, "R");
        Host.Frame();
        Assert.True(filters.Filter_R.activeSelf && !filters.Filter_Null.activeSelf);
        Assert.Equal(new Color(255, 0, 0), box.GetComponent<SpriteRenderer>().color);
        // Pressing R, then G, then R again must select filter R, then Y, then G, so the second R
        // press takes red away and leaves green on.
        Press(light, "G");
        Host.Frame();
        Assert.True(filters.Filter_Y.activeSelf && !filters.Filter_R.activeSelf);
        Assert.Equal(new Color(255, 255, 255), box.GetComponent<SpriteRenderer>().color);
        Press(light, "R");
        Host.Frame();
        Assert.True(filters.Filter_G.activeSelf);
        // A red box meeting the red filter turns its collider into a trigger and so passes
        // through; the green filter below leaves it solid.
        Send(box.gameObject, "OnCollisionEnter2D", Filter("Filter (R)"));
        Assert.True(box.GetComponent<BoxCollider2D>().isTrigger);
    }

    [Fact]
    public void ARedBoxDoesNotPassTheGreenFilter()
    {
        var box = Box(red: true);
        Host.Frame();
        Send(box.gameObject, "OnCollisionEnter2D", Filter("Filter (G)"));
        Assert.False(box.GetComponent<BoxCollider2D>().isTrigger);
    }

    [Fact]
    public void ABlackBoxBreaksOnTheGroundAndTheFilterDeleterTakesAll()
    {
        var box = Box(black: true);
        var ground = Obj("Ground", "Ground");
        ground.AddComponent<BoxCollider2D>();
        box.transform.position = new Vector3(2, 3, 0);
        Host.Frame();
        // Hitting Ground must leave exactly one active Debris object at the box's position, switch
        // on the death trigger and deactivate the box.
        Send(box.gameObject, "OnCollisionEnter2D", ground);
        Host.Frame();
        var debris = GameObject.FindGameObjectsWithTag("Debris");
        Assert.Single(debris);
        Assert.Equal(new Vector3(2, 3, 0), debris[0].transform.position);
        Assert.True(box.DeathTrigger.activeSelf);
        Assert.False(box.gameObject.activeSelf);
        var deleter = Obj("Deleter").AddComponent<Filter_Delete>().gameObject;
        // Destroy takes effect at the end of a frame, so the ground is only checked after one has
        // run.
        Send(deleter, "OnTriggerEnter2D", ground);
        Host.Frame();
        Assert.False(ground);
    }

    T Shape<T>(float x, bool ifMove) where T : MonoBehaviour, new()
    {
        var o = Obj("Object");
        o.transform.position = new Vector3(x, 0, 0);
        o.AddComponent<SpriteRenderer>();
        o.AddComponent<BoxCollider2D>();
        dynamic s = o.AddComponent<T>();
        (s.R, s.ifMove) = (true, ifMove);
        return s;
    }

    [Fact]
    public void ObjectsShowOnlyUnderTheirExactColourAndInRange()
    {
        // With range 9, the object at x 2 passes the distance check and the ones at x 4 fail it,
        // as the distanceCheck asserts show.
        light.LightRange = 9f;
        var near = Shape<Object_Acivation>(2, false);
        var far = Shape<Object_Acivation>(4, false);
        var moving = Shape<Object_Acivation>(4, true);
        foreach (var o in new[] { near, far, moving }) o.NormalLight = light.gameObject;
        var solid = Shape<Object_activation>(2, true);
        var outside = Shape<Object_activation>(4, true);
        var anywhere = Shape<Object_activation>(4, false);
        var other = Light("Other", false).gameObject;
        // The light list holds an unrelated light first, so these objects must look past it to the
        // pressed one.
        foreach (var o in new[] { solid, outside, anywhere }) o.NormalLight = new[] { other, light.gameObject };
        var stair = Obj("Stair").AddComponent<Stair_RemoveTogether>();
        stair.gameObject.AddComponent<SpriteRenderer>();
        // The stair follows solid, its mom, showing and hiding with it.
        stair.mom = solid.gameObject;
        Host.Frame();
        bool Seen(Component c) => c.GetComponent<SpriteRenderer>().enabled;
        Assert.False(Seen(near) || Seen(moving) || Seen(solid) || Seen(stair));
        Assert.True(Seen(far));
        Press(light, "R");
        Host.Frame();
        // Under red alone, everything in range shows, and so does anywhere, which has ifMove
        // false; outside, with ifMove true, stays hidden and solidless at x 4.
        Assert.True(Seen(near) && Seen(moving) && Seen(solid) && Seen(anywhere) && Seen(stair));
        Assert.True(solid.GetComponent<Collider2D>().enabled);
        Assert.True(near.distanceCheck);
        Assert.False(far.distanceCheck || Seen(outside) || outside.GetComponent<Collider2D>().enabled);
        // Adding blue makes the mix no longer pure red, so the red objects and the stair must hide
        // again.
        Press(light, "B");
        Host.Frame();
        Assert.False(Seen(near) || Seen(moving) || Seen(solid) || Seen(anywhere) || Seen(stair));
        Assert.True(Seen(far));
    }
}
