/*
 * Exercises linked lights and colour screens; Lamp, Link and Screen build lights with bulbs, pair
 * the bulbs and attach screens. The facts check that one bulb lights its partner, flower buttons
 * colour the lit pair, and a new group darkens the old one. They also check that a colour request
 * on a dark light waits, and that screens show majority colours that wake the hibernation when all
 * nine are right.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J17_ScreensTests : GameTest
{
    /// <summary>A light (tag Light) whose bulb (tag LightBulb) sits under it.</summary>
    static ConnectedLight_OnOff Lamp(string name)
    {
        // The light and its bulb each carry an Animator. Colour states are read from the light's
        // anim, and lighting from the bulb's.
        var light = Obj(name, "Light");
        var bulb = Obj(name + " Bulb", "LightBulb", light);
        bulb.AddComponent<Animator>();
        bulb.AddComponent<Bulb_Connection>();
        var l = light.AddComponent<ConnectedLight_OnOff>();
        (l.MyBulb, l.anim) = (bulb, light.AddComponent<Animator>());
        return l;
    }

    /// <summary>
    /// Each bulb names the other's bulb as its Connection, and the components come back in argument
    /// order. Linking a lamp to itself makes its bulb its own connection.
    /// </summary>
    static Bulb_Connection[] Link(ConnectedLight_OnOff a, ConnectedLight_OnOff b)
    {
        var (x, y) = (a.MyBulb.GetComponent<Bulb_Connection>(), b.MyBulb.GetComponent<Bulb_Connection>());
        (x.Connection, y.Connection) = (b.MyBulb, a.MyBulb);
        return new[] { x, y };
    }

    /// <summary>
    /// A screen with no lights shows black in the majority fact.
    /// </summary>
    static Screen_ChangeColor Screen(int answer, params ConnectedLight_OnOff[] lights)
    {
        var s = Obj("Screen").AddComponent<Screen_ChangeColor>();
        s.gameObject.AddComponent<SpriteRenderer>();
        (s.PairConnection, s.answer) = (lights.Select(l => l.gameObject).ToArray(), answer);
        return s;
    }

    [Fact]
    public void LinkedBulbsLightTogetherAndTheFlowersColourBothLights()
    {
        ConnectedLight_OnOff a = Lamp("A"), b = Lamp("B"), c = Lamp("C"), d = Lamp("D");
        var ab = Link(a, b);
        var cd = Link(c, d);
        // Both linked pairs go in Bulbs1, so lighting one pair switches the other off.
        var groups = Obj("Groups").AddComponent<ConnectedLight_DeactiveOthers>();
        (groups.Bulbs1, groups.Bulbs2) = (new[] { ab[0].gameObject, cd[0].gameObject }, new GameObject[0]);
        var buttons = Obj("Screen Buttons").AddComponent<ConnectedLightButtons_S15>();
        var red = Obj("Red", parent: buttons.gameObject).AddComponent<ConnectedLightButtons_Flowers_S15>();
        var green = Obj("Green", parent: buttons.gameObject).AddComponent<ConnectedLightButtons_Flowers_S15>();
        (red.red, green.green) = (true, true);
        var screen = Screen(1, a, b);
        Host.Frame();
        // Tapping A's bulb lights B's too, and the buttons record both lights.
        Tap(ab[0].gameObject);
        Host.Frame();
        Assert.True(ab[1].Active && ab[1].GetComponent<Animator>().GetBool("Active"));
        Assert.Equal(new[] { "A", "B" }, buttons.lit.Select(l => l.name));
        Tap(red.gameObject);
        Host.Frame();
        Assert.True(a.Switch_R && b.Switch_R && screen.right);
        Assert.Equal(Color.red, screen.GetComponent<SpriteRenderer>().color);
        Tap(green.gameObject);
        Host.Frame();
        // Green then replaces red: A turns green, B drops its red switch for the Green animator
        // state, and the screen follows.
        Assert.True(a.Switch_G && !b.Switch_R && b.anim.GetBool("Green"));
        Assert.Equal(Color.green, screen.GetComponent<SpriteRenderer>().color);
        Tap(cd[0].gameObject);
        Host.Frame();
        Assert.True(cd[1].Active);
        Assert.False(ab[0].Active);
    }

    [Fact]
    public void ADarkLightKeepsItsColourRequestWaiting()
    {
        var a = Lamp("A");
        var bulbs = Link(a, Lamp("B"));
        a.Button_R = true;
        Host.Run(0.5f);
        Assert.False(a.Switch_R);
        // The red request made while A is dark takes effect only once tapping the linked B bulb
        // lights A, and it is then cleared.
        Tap(bulbs[1].gameObject);
        Host.Frame();
        Assert.True(a.Switch_R);
        Assert.False(a.Button_R);
    }

    [Fact]
    public void ScreensShowTheMajorityColourAndNineRightScreensWakeTheHibernation()
    {
        var l = Enumerable.Range(0, 3).Select(i => Lamp("L" + i)).ToArray();
        (l[0].Switch_R, l[1].Switch_R, l[2].Switch_G) = (true, true, true);
        Link(l[0], l[1]);
        Link(l[2], l[2]);
        // L0 and L1 are red and L2 is green. So all three give red, one of each gives yellow, L2
        // alone gives green and no lights give black, matching answers 1, 3, 2 and 0. The five
        // extra screens read red L0 with answer 1, so answer 2 on the last screen keeps one screen
        // wrong.
        var screens = new[] { Screen(1, l), Screen(3, l[0], l[2]), Screen(2, l[2]), Screen(0) }
            .Concat(Enumerable.Range(0, 5).Select(_ => Screen(1, l[0]))).ToArray();
        var answer = Obj("Answer").AddComponent<Screen_Answer_S15>();
        (answer.screen, answer.puzzleScene, answer.hibernation, answer.Bulb, answer.Blue) =
            (screens.Select(s => s.gameObject).ToArray(), Obj("Puzzle"), Obj("Hibernation"), Obj("Bulb"), Obj("Blue"));
        answer.hibernation.SetActive(false);
        answer.box = Obj("Gate").AddComponent<BoxCollider2D>();
        screens[8].answer = 2;
        Host.Run(0.1f);
        Assert.Equal(new[] { Color.red, Color.yellow, Color.green, Color.black }, screens.Take(4).Select(s => s.GetComponent<SpriteRenderer>().color));
        Assert.False(answer.hibernation.activeSelf);
        screens[8].answer = 1;
        Host.Run(0.1f);
        Assert.True(answer.hibernation.activeSelf && answer.Blue.activeSelf);
        Assert.False(answer.puzzleScene.activeSelf || answer.Bulb.activeSelf || answer.box.enabled);
    }
}
