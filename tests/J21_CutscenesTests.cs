/*
 * Plays cutscenes on the game clock. Cutscene builds a cutscene with every null public field
 * filled, and LoadsAt turns an absolute time into a wait for a scene load. The facts check each
 * cutscene's next scene and time, the wake-up, bridge and kitchen timelines, the hero's walk to
 * the kitchen trigger, and both endings.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class J21_CutscenesTests : GameTest
{
    /// <summary>The cutscene's object (with its own animator), every public part it names filled as the scene did.</summary>
    static T Cutscene<T>(params string[] leaveEmpty) where T : MonoBehaviour, new()
    {
        var go = Obj(typeof(T).Name);
        go.AddComponent<Animator>();
        var s = go.AddComponent<T>();
        // Only reference fields that are still null get filled; value fields box to non-null and
        // are skipped. Arrays get nine objects, GameObject and Transform fields get a new object,
        // and any other type gets a component of that type on a new object.
        foreach (var f in typeof(T).GetFields().Where(f => f.GetValue(s) == null && !leaveEmpty.Contains(f.Name)))
        {
            if (f.FieldType == typeof(GameObject[]))
                f.SetValue(s, Enumerable.Range(0, 9).Select(i => Obj(f.Name + i)).ToArray());
            else if (f.FieldType == typeof(GameObject)) f.SetValue(s, Obj(f.Name));
            else if (f.FieldType == typeof(Transform)) f.SetValue(s, Obj(f.Name).transform);
            else f.SetValue(s, typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(f.FieldType).Invoke(Obj(f.Name), null));
        }
        return s;
    }

    /// <summary>
    /// With 14.1 s already run, LoadsAt(14.7) waits 0.6 s.
    /// </summary>
    static void LoadsAt(float seconds, string scene) => LoadsAfter(seconds - Time.time, scene);

    [Theory]
    [InlineData(typeof(Player_WakeUp_S1), 13f, "#1")]
    [InlineData(typeof(Player_WakeUp_S4), 16f, "#4")]
    [InlineData(typeof(HiberAnimation_S15_0), 22.7f, "#15")]
    [InlineData(typeof(HiberAnimation2_S15), 17.6f, "#15.2")]
    [InlineData(typeof(Animation_S17), 15f, "#17.3")]
    [InlineData(typeof(TrueEndingAnimation1), 22.8f, "#True2")]
    [InlineData(typeof(TrueEndingAnimation2), 29.3f, "#Scroll")]
    [InlineData(typeof(ScrollAnimation), 25f, "#Main")]
    [InlineData(typeof(BridgeAnimation_S6), 33f, "#7")]
    public void EachCutsceneLoadsItsNextScene(Type type, float seconds, string scene)
    {
        // The type is known only at run time, so Cutscene is made generic by reflection. Invoke
        // does not expand params, so an empty name array is passed explicitly.
        typeof(J21_CutscenesTests).GetMethod(nameof(Cutscene), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
            .MakeGenericMethod(type).Invoke(null, new object[] { new string[0] });
        LoadsAt(seconds, scene);
    }

    [Fact]
    public void TheWakeUpTheBridgeAndTheKitchenFollowTheirTimelines()
    {
        var wake = Cutscene<Player_WakeUp_S1>();
        var bridge = Cutscene<BridgeAnimation_S6>();
        var fall = Cutscene<Fall_S3>();
        fall.FallThing.AddComponent<Rigidbody2D>();
        fall.fade.SetActive(false);
        Host.Run(5.1f);
        Assert.True(wake.GetComponent<Animator>().GetBool("WakeUp"));
        Assert.False(wake.anim2.GetBool("Reveal"));
        Host.Run(4.4f);
        Assert.True(wake.anim2.GetBool("Reveal"));
        Assert.InRange(bridge.rend1.color.a, -0.02f, 0.02f);
        Assert.Equal(1f, bridge.rend2.color.a);
        Assert.True(fall.GetComponent<Animator>().GetBool("Kitchen") && fall.FallThing.GetComponent<Rigidbody2D>().isKinematic);
        // The wake-up cutscene loads #1 at 13 s, before the kitchen's load at 14.7 s, so both
        // other cutscenes are removed first.
        UnityEngine.Object.Destroy(wake.gameObject);
        UnityEngine.Object.Destroy(bridge.gameObject);
        Host.Run(4.6f);
        Assert.False(fall.FallThing.GetComponent<Rigidbody2D>().isKinematic);
        LoadsAt(14.7f, "#4.0");
        Assert.True(fall.fade.activeSelf);
    }

    [Fact]
    public void TheHeroEasesTowardTheKitchenTrigger()
    {
        var move = Cutscene<Player_AutoMove_S3>();
        move.trigger.position = new Vector3(10, 0, 0);
        // The hero is still at x 0 after 0.4 s, and by 1.4 s it is moving but still short of x 10.
        Host.Run(0.4f);
        Assert.Equal(0f, move.transform.position.x);
        Host.Run(1f);
        Assert.InRange(move.transform.position.x, 0.5f, 9f);
    }

    [Fact]
    public void TheBadEndingFadesOutWithoutTheSixthSprite()
    {
        // rend6 stays null, and the bad ending runs without it.
        var end = Cutscene<BadEndingAnimation>("rend6");
        Host.Run(20.4f);
        Assert.True(end.bari.GetBool("doing2") && !end.player.activeSelf);
        Host.Run(5.4f);
        Assert.InRange(end.rend1.color.a, 0.49f, 0.51f);
        LoadsAt(33.3f, "#Scroll");
    }

    [Fact]
    public void TheTrueEndingFadesInItsSixthSpriteAndSaves()
    {
        Cancel_ActScnButton_SMain.act = 7;
        var end = Cutscene<BadEndingAnimation>();
        // The true ending fades rend6 in from 0 and loads #Scroll 10 s later than the bad ending.
        end.endingTrue = true;
        end.rend6.color = new Color(1, 1, 1, 0);
        Host.Run(38.3f);
        Assert.InRange(end.rend6.color.a, 0.99f, 1.01f);
        LoadsAt(43.3f, "#Scroll");
        // Act is zeroed before Load, so reading 7 back shows the ending saved it.
        Cancel_ActScnButton_SMain.act = 0;
        Obj("Main Menu").AddComponent<SaveLoad_SMain>().Load();
        Assert.Equal(7, Cancel_ActScnButton_SMain.act);
    }
}
