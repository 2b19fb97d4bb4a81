/*
 * Builds the main menu for each test and drives it with Play and the host's timed frames; the
 * static progress act decides which stages are unlocked, and so which taps load a scene.
 */
using UnityEngine;
using Xunit;

public class J02_MainMenuTests : GameTest
{
    readonly MainMenu menu;

    public J02_MainMenuTests() { menu = MainMenu.Build(); }

    [Fact]
    public void ASwipeLeftAndATapLoadStageOne()
    {
        // Progress 1 unlocks stages 0 and 1, so the stage one left swipe reaches is open while
        // stage 2 stays locked.
        Cancel_ActScnButton_SMain.act = 1;
        Host.Run(4f);
        menu.Play("left");
        // Stages sit 7 units apart, so stage i is centred when the panel is at x = -7 * i.
        Assert.Equal(-7f, menu.panel.transform.position.x);
        Assert.Equal("Load Scene", menu.blocks[1].tag);
        Assert.Equal("Scene", menu.blocks[0].tag);
        Host.Run(1f);
        Assert.InRange(menu.blocks[1].transform.localScale.x, 1.19f, 1.2f);
        Assert.False(menu.locks[1].enabled);
        Assert.True(menu.locks[2].enabled);

        Host.Tap(MainMenu.Centre);
        Assert.True(menu.panel.menu.go);
        // The tapped stage's scene loads two seconds later: nothing at 1.9 seconds, the scene at
        // 2.1.
        LoadsAfter(2f, "#4.0");
    }

    [Fact]
    public void ATapOnALockedStageLoadsNothing()
    {
        Host.Run(4f);
        menu.Play("left");
        menu.Play("tap");
        Host.Run(3f);
        Assert.False(menu.panel.menu.go);
        Assert.Null(Application.loadedLevelName);
    }

    [Fact]
    public void TouchesInTheFirstFourSecondsAndSwipesPastTheEndsDoNotMoveThePanel()
    {
        Host.Run(1f);
        menu.Play("left");
        Assert.Equal(0f, menu.panel.transform.position.x);
        Host.Run(2f);
        menu.Play("right");
        Assert.Equal(0f, menu.panel.transform.position.x);
    }

    [Fact]
    public void EachStageLoadsItsScene()
    {
        Cancel_ActScnButton_SMain.act = 7;
        string[] scenes = { "#1.0", "#4.0", "#8", "#10", "#12", "#13", "#15.0", "#16" };
        for (int i = 0; i < 8; i++)
        {
            Host.Reset();
            var menu = MainMenu.Build();
            Host.Run(4f);
            // Setting the panel and its target together jumps straight to stage i; one frame lets
            // the menu settle before the tap.
            menu.panel.transform.position = menu.panel.nextPos = new Vector3(-7 * i, 0, 0);
            Host.Frame();
            menu.Play("tap");
            Host.Run(1f);
            Assert.Equal(scenes[i], Application.loadedLevelName);
        }
    }

    [Fact]
    public void BackAndTheQuitButtonQuit()
    {
        Host.Frame();
        var rect = Object.FindObjectOfType<MainUI_Quit>().rect;
        Assert.Equal(192f, rect.sizeDelta.x);
        Assert.Equal(new Vector3(1728, 0, 0), rect.position);
        menu.Play("back");
        Assert.True(Application.quitRequested);
        Host.Reset();
        MainMenu.Build().Play("quit");
        Assert.True(Application.quitRequested);
    }
}
