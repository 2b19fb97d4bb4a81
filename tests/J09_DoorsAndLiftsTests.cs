/*
 * Tests doors and lifts that react to lights. It covers doors revealed by a light's colour or
 * bulb, doors that load a scene for the hero, exit doors that need exact colour mixes, and
 * vertical doors and a lift that move while their light matches. Door builds a reveal door with a
 * circle collider, a Door_SceneChange aimed at "#5", a sprite and an animated child, and hands the
 * sprite to the script. Shown counts a door as visible only when its collider, sprite and animator
 * are all enabled. Press takes colour letters such as "R" or "RG".
 */
using UnityEngine;
using Xunit;

public class J09_DoorsAndLiftsTests : GameTest
{
    readonly GameObject hero;

    public J09_DoorsAndLiftsTests()
    {
        hero = Obj("Hero", "Player");
        hero.AddComponent<BoxCollider2D>();
    }

    /// <summary>A door with its circle collider, sprite, an animated child and its scene change.</summary>
    static T Door<T>(out SpriteRenderer rend, out Animator anim) where T : MonoBehaviour, new()
    {
        var door = Obj("Door");
        door.AddComponent<CircleCollider2D>();
        door.AddComponent<Door_SceneChange>().Scene = "#5";
        rend = door.AddComponent<SpriteRenderer>();
        anim = Obj("Door Light", parent: door).AddComponent<Animator>();
        // The reveal scripts share no base type here, so rend, and later lighting, are set by name
        // at run time.
        dynamic script = door.AddComponent<T>();
        script.rend = rend;
        return script;
    }

    /// <summary>
    /// All three parts must be on, so a script that enables only the sprite, for instance, still
    /// fails the check.
    /// </summary>
    static bool Shown(Component door, SpriteRenderer rend, Animator anim) =>
        door.GetComponent<Collider2D>().enabled && rend.enabled && anim.enabled;

    [Fact]
    public void ARedLightShowsTheBridgeDoorAndThePlayerGoesThrough()
    {
        var light = Light("Light");
        var door = Door<DoorToBridge_Reveal_S5>(out var rend, out var anim);
        door.lighting = light.gameObject;
        Host.Frame();
        Assert.False(Shown(door, rend, anim));
        Press(light, "R");
        Host.Frame();
        Assert.True(Shown(door, rend, anim));
        // The hero carries the Player tag, which is what lets Door_SceneChange load its "#5" scene
        // here.
        Send(door.gameObject, "OnTriggerEnter2D", hero);
        Assert.Equal("#5", Application.loadedLevelName);
    }

    [Fact]
    public void AnotherObjectAtTheDoorLoadsNothing()
    {
        var box = Obj("Box", "Box");
        box.AddComponent<BoxCollider2D>();
        var door = Door<DoorToKitchen_Reveal>(out _, out _);
        // The box is tagged Box, so the door must ignore it and no level may be loaded.
        Send(door.gameObject, "OnTriggerEnter2D", box);
        Assert.Null(Application.loadedLevelName);
    }

    [Fact]
    public void TheRevealDoorsFollowTheirLights()
    {
        // The kitchen door watches a bulb's Light_Activation rather than a colour, so it is
        // switched later by setting Active directly.
        var bulb = Light("Bulb").Bulb.GetComponent<Light_Activation>();
        var kitchen = Door<DoorToKitchen_Reveal>(out var kr, out var ka);
        kitchen.lighting = bulb.gameObject;
        var deck = Light("Deck", true);
        var deckDoor = Door<DoorToDeck_Reveal_S11>(out var dr, out var da);
        deckDoor.lighting = deck.gameObject;
        var secret = Light("Secret");
        var secretDoor = Door<DoorToSecret_Reveal_S17>(out var sr, out var sa);
        secretDoor.lighting = secret.gameObject;
        var reds = new[] { Obj("Red 1"), Obj("Red 2"), Obj("Red 3") };
        var garden = Door<DoorToGarden_Reveal_S9>(out var gr, out var ga);
        (garden.red1, garden.red2, garden.red3) = (reds[0], reds[1], reds[2]);
        // The garden door needs all three red objects active; with the third inactive it stays
        // hidden until that object is reactivated below.
        reds[2].SetActive(false);
        Press(deck, "G");
        // The secret door must stay hidden after R and G and show once B is also pressed.
        Press(secret, "RG");
        Host.Frame();
        Assert.True(Shown(kitchen, kr, ka) && Shown(deckDoor, dr, da));
        Assert.False(Shown(secretDoor, sr, sa) || Shown(garden, gr, ga));
        // Turning the bulb off must hide the kitchen door on the next frame, so the reveal is
        // checked every frame and not latched.
        bulb.Active = false;
        Press(secret, "B");
        reds[2].SetActive(true);
        Host.Frame();
        Assert.False(Shown(kitchen, kr, ka));
        Assert.True(Shown(secretDoor, sr, sa) && Shown(garden, gr, ga));
    }

    [Fact]
    public void TheOutDoorsWantTheirExactColours()
    {
        Light_OnOff a = Light("A"), b = Light("B"), g = Light("G"), blue = Light("Blue");
        // Each exit door gets a box collider, an animated child in ani and its own sprite as
        // doorlight; the fields are set at run time by name.
        T Out<T>() where T : MonoBehaviour, new()
        {
            var door = Obj("Out Door");
            door.AddComponent<BoxCollider2D>();
            dynamic s = door.AddComponent<T>();
            s.ani = Obj("Anim", parent: door).AddComponent<Animator>();
            s.doorlight = door.AddComponent<SpriteRenderer>();
            return s;
        }
        var s7 = Out<OutDoorActivation_S7>();
        (s7.light1, s7.light2) = (a.gameObject, b.gameObject);
        var s10 = Out<OutDoorActivation_S10>();
        s10.light1 = g.gameObject;
        var s15 = Out<OutDoorActivation_S15>();
        s15.light1 = blue.gameObject;
        Press(a, "R");
        // Light g gets "GR", which leaves s10 dark; a further "R" lights it, so s10 depends on the
        // exact switch state and not merely on green having been pressed.
        Press(g, "GR");
        Press(blue, "B");
        Host.Frame();
        // s7 watches two lights, and red on only one of them is not enough; it opens once b is
        // also red.
        Assert.False(s7.doorlight.enabled || s10.doorlight.enabled);
        Assert.True(s15.doorlight.enabled && s15.ani.enabled && s15.GetComponent<Collider2D>().enabled);
        Press(b, "R");
        Press(g, "R");
        Host.Frame();
        Assert.True(s7.doorlight.enabled && s10.doorlight.enabled);
    }

    /// <summary>
    /// Gives a vertical door its two halves with a travel of 1, so the asserts expect up to reach y
    /// 1 and down y -1.
    /// </summary>
    static (GameObject up, GameObject down) Halves(dynamic door)
    {
        GameObject up = Obj("Up"), down = Obj("Down");
        (door.up, door.down, door.difference) = (up, down, 1f);
        return (up, down);
    }

    [Fact]
    public void VerticalDoorsPartWhileTheirLightMatchesAndTheLiftRisesAndSinks()
    {
        var light = Light("Light");
        var s5 = Obj("Door S5").AddComponent<VerticalDoor_Open_S5>();
        (s5.R, s5.NormalLight, s5.liftSpeed) = (true, light.gameObject, 2f);
        var (up, down) = Halves(s5);
        var blue = Obj("Blue");
        var s15 = Obj("Door S15").AddComponent<VerticalDoorOpen_S15>();
        (s15.blue, s15.liftSpeed) = (blue, 2f);
        var (up15, _) = Halves(s15);
        var lift = Obj("Lift").AddComponent<Elevator_VerticalMove>();
        (lift.R, lift.NormalLight, lift.liftSpeed, lift.difference) = (true, new[] { Light("Other", false).gameObject, light.gameObject }, 2f, 3f);
        Press(light, "R");
        // At speed 2, 2 s covers travels of 1 and 3, and the asserts allow 0.05 of overshoot.
        Host.Run(2f);
        Assert.InRange(up.transform.position.y, 1f, 1.05f);
        Assert.InRange(down.transform.position.y, -1.05f, -1f);
        Assert.InRange(up15.transform.position.y, 1f, 1.05f);
        Assert.InRange(lift.transform.position.y, 3f, 3.05f);
        Press(light, "R");
        // The S15 door opened while the blue object was active and must close once it is inactive,
        // together with the S5 door and the lift after the second R press.
        blue.SetActive(false);
        Host.Run(2f);
        Assert.InRange(up.transform.position.y, -0.05f, 0f);
        Assert.InRange(down.transform.position.y, 0f, 0.05f);
        Assert.InRange(up15.transform.position.y, -0.05f, 0f);
        Assert.InRange(lift.transform.position.y, -0.05f, 0f);
    }

    [Fact]
    public void TheStageTwoDoorStaysOpen()
    {
        var bulb = Light("Light").Bulb.GetComponent<Light_Activation>();
        var s2 = Obj("Door S2").AddComponent<VerticalDoor_S2>();
        (s2.bulb, s2.speed) = (bulb.gameObject, 2f);
        var (up, _) = Halves(s2);
        // The door is given a second before the bulb is lit, and one second after lighting it must
        // be fully open.
        Host.Run(1f);
        Tap(bulb.gameObject);
        Host.Run(0.2f);
        Assert.True(bulb.Active);
        Host.Run(1f);
        Assert.InRange(up.transform.position.y, 1f, 1.05f);
    }
}
