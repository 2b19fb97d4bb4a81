/*
 * Checks the final puzzle, with Box building a grey box that counts down. Pressing all seven
 * coloured lights solves the puzzle and brightens the box before the true ending loads. An
 * unsolved box kills the player when its timer runs out, and the safe swaps doors on a tap.
 */
using UnityEngine;
using Xunit;

public class J18_LastPuzzleTests : GameTest
{
    static WhiteBox_S17 Box(float timer)
    {
        var box = Obj("White Box").AddComponent<WhiteBox_S17>();
        box.gameObject.AddComponent<SpriteRenderer>().color = new Color(0.5f, 0.5f, 0.5f);
        box.timer = timer;
        return box;
    }

    [Fact]
    public void TheSevenColoursInAnyOrderBrightenTheBoxAndLoadTheTrueEnding()
    {
        var p = Obj("Last Puzzle").AddComponent<LastPuzzle_S17>();
        (p.red, p.green, p.blue, p.yellow, p.purple, p.cyan, p.white) =
            (Light("Red"), Light("Green"), Light("Blue"), Light("Yellow"), Light("Purple"), Light("Cyan"), Light("White"));
        p.box = Box(60f);
        Host.Frame();
        Press(p.white, "RGB");
        Press(p.red, "R");
        Press(p.red, "G");
        Press(p.cyan, "GB");
        Press(p.purple, "RB");
        Press(p.yellow, "RG");
        Press(p.blue, "B");
        // Six colours pressed, red twice, leave the box unsolved; green's press completes it.
        Assert.False(p.box.puzzle);
        Press(p.green, "G");
        Host.Frame();
        Assert.True(p.puzzle1 && p.box.puzzle);
        Host.Run(1f);
        // Solving lifts the box's red channel from 0.5 to about 0.68 in one second.
        Assert.InRange(p.box.GetComponent<SpriteRenderer>().color.r, 0.66f, 0.7f);
        LoadsAfter(7f, "#True");
        Assert.False(Player_GameManager.Death);
    }

    [Fact]
    public void WhenTheBoxTimerRunsOutFirstThePlayerDies()
    {
        var box = Box(2f);
        Host.Run(1f);
        Assert.False(Player_GameManager.Death);
        // Unsolved, the box dims instead, to about 0.475 after half of its 2 s timer.
        Assert.InRange(box.GetComponent<SpriteRenderer>().color.r, 0.47f, 0.48f);
        Host.Run(1.1f);
        Assert.True(Player_GameManager.Death);
    }

    [Fact]
    public void TheSafeOpensOnTap()
    {
        var safe = Obj("Safe").AddComponent<Safe_Open_S17>();
        (safe.door1, safe.door2) = (Obj("Closed"), Obj("Open"));
        safe.door2.SetActive(false);
        Tap(safe.gameObject);
        Assert.True(safe.door2.activeSelf && !safe.door1.activeSelf);
    }
}
