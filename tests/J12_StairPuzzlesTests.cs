/*
 * Tests three stair puzzles driven by lit bulbs. Stairs_ArrayPuzzle lowers its stairs while an odd
 * number of bulbs is lit and raises them back on an even count. The stage-two door turns to about
 * 40 degrees on an odd count and then keeps its bulbs lit. Stairs_Scn7Puzzle hides its stairs
 * until some light is red, then spreads or gathers them by how many are red. Bulbs gives three
 * bulbs from lights built with the false option, and Stairs gives three stairs with a sprite and a
 * collider.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J12_StairPuzzlesTests : GameTest
{
    static GameObject[] Bulbs() => Enumerable.Range(0, 3).Select(i => Light("Light " + i, false).Bulb).ToArray();

    static GameObject[] Stairs() => Enumerable.Range(0, 3).Select(i =>
    {
        var s = Obj("Stair " + i);
        s.AddComponent<SpriteRenderer>();
        s.AddComponent<BoxCollider2D>();
        return s;
    }).ToArray();

    /// <summary>
    /// Heights are rounded to two places so eased positions can be compared exactly.
    /// </summary>
    static float[] Heights(GameObject[] stairs) => stairs.Select(s => (float)System.Math.Round(s.transform.position.y, 2)).ToArray();

    [Fact]
    public void AnOddCountLowersTheStairsAndAnEvenCountRaisesThem()
    {
        var puzzle = Obj("Puzzle").AddComponent<Stairs_ArrayPuzzle>();
        (puzzle.lights, puzzle.stairs, puzzle.StairTransform, puzzle.StairSpeed) = (Bulbs(), Stairs(), 0.5f, 5f);
        Host.Frame();
        Tap(puzzle.lights[0]);
        Host.Run(3f);
        // One lit bulb is an odd count, so stair i sinks by (i + 1) × 0.5, giving -0.5, -1 and
        // -1.5.
        Assert.Equal(new[] { -0.5f, -1f, -1.5f }, Heights(puzzle.stairs));
        Tap(puzzle.lights[2]);
        Host.Run(3f);
        // A second lit bulb makes the count even, and every stair must return to 0.
        Assert.Equal(new[] { 0f, 0f, 0f }, Heights(puzzle.stairs));
    }

    [Fact]
    public void AnOddCountOpensTheStageTwoDoorForGoodAndAnEvenCountLeavesItShut()
    {
        var door = Obj("Door").AddComponent<Stairs_GoToKitchenPuzzle_S2>();
        door.lights = Bulbs();
        Host.Frame();
        door.lights[0].SendMessage("OnMouseDown");
        // Two lit bulbs are an even count, so after 2 s the door must not have turned.
        door.lights[1].SendMessage("OnMouseDown");
        Host.Run(2f);
        Assert.Equal(0f, door.transform.rotation.eulerAngles.z);
        Tap(door.lights[2]);
        Host.Run(5f);
        // The third bulb makes the count odd, and within 5 s the door must reach 39 to 40 degrees.
        Assert.InRange(door.transform.rotation.eulerAngles.z, 39f, 40f);
        Tap(door.lights[1]);
        Host.Frame();
        // Tapping a bulb after the door has opened must leave all three lit.
        Assert.All(door.lights, b => Assert.True(b.GetComponent<Light_Activation>().Active));
    }

    [Fact]
    public void StageSevenHidesSpreadsAndGathersByTheRedCount()
    {
        var lights = Enumerable.Range(0, 2).Select(i => Light("Light " + i)).ToArray();
        var puzzle = Obj("Puzzle").AddComponent<Stairs_Scn7Puzzle>();
        (puzzle.lights, puzzle.stairs, puzzle.StairTransform, puzzle.StairSpeed) =
            (lights.Select(l => l.gameObject).ToArray(), Stairs(), 1f, 5f);
        Host.Frame();
        Assert.All(puzzle.stairs, s => Assert.False(s.GetComponent<SpriteRenderer>().enabled || s.GetComponent<BoxCollider2D>().enabled));
        Press(lights[0], "R");
        Host.Run(3f);
        Assert.All(puzzle.stairs, s => Assert.True(s.GetComponent<SpriteRenderer>().enabled && s.GetComponent<BoxCollider2D>().enabled));
        // With one red light and step 1, stair i stands at 3.5 − i; the second red light gathers
        // all three at 3.5.
        Assert.Equal(new[] { 3.5f, 2.5f, 1.5f }, Heights(puzzle.stairs));
        Press(lights[1], "R");
        Host.Run(3f);
        Assert.Equal(new[] { 3.5f, 3.5f, 3.5f }, Heights(puzzle.stairs));
    }
}
