/*
 * Follows the splash with timer and speed set to 1: at 2.5 seconds the fade renderer is partly
 * transparent, by 3.1 it is off, by 4.1 the animator's doing1 flag is set, and by 5.6 a centre tap
 * loads #Main; a tap at 3 seconds loads nothing.
 */
using UnityEngine;
using Xunit;

public class J01_SplashTests : GameTest
{
    Renderer rend;
    Animator anim;

    public J01_SplashTests()
    {
        var fade = Obj("Fade");
        rend = fade.AddComponent<Renderer>();
        var splash = fade.AddComponent<Camera_Fade_Spash>();
        splash.anim = anim = fade.AddComponent<Animator>();
        splash.timer = 1f;
        splash.speed = 1f;
    }

    [Fact]
    public void FadesThenATouchLoadsTheMainMenu()
    {
        Host.Run(2.5f);
        Assert.True(rend.enabled);
        Assert.InRange(rend.material.color.a, 0.4f, 0.9f);
        Host.Run(0.6f);
        Assert.False(rend.enabled);
        Assert.False(anim.GetBool("doing1"));
        Host.Run(1f);
        Assert.True(anim.GetBool("doing1"));
        Host.Run(1.5f);
        Host.Tap(MainMenu.Centre);
        Assert.Equal("#Main", Application.loadedLevelName);
    }

    [Fact]
    public void ATouchBeforeTheAnimationEndsLoadsNothing()
    {
        Host.Run(3f);
        Host.Tap(MainMenu.Centre);
        Host.Run(2f);
        Assert.Null(Application.loadedLevelName);
    }
}
