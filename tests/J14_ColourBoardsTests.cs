/*
 * Tests the colour boards of stages twelve and fourteen, with the board shown from the
 * constructor. Tiles hold an int phase that a tap advances for the tile and its neighbours, and
 * Colours reads back their sprite colours. Each reset button lays out a start pattern, and the
 * board clears once the tiles match its target. The tests also cover a black tile that board one
 * leaves alone and a yellow board of true or false tiles that flips neighbours.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J14_ColourBoardsTests : BoardTest
{
    public J14_ColourBoardsTests() => board.SetActive(true);

    static Color[] Colours(Component[] tiles) => tiles.Select(t => t.GetComponent<SpriteRenderer>().color).ToArray();

    T[] Board<T>(int n) where T : MonoBehaviour, new()
    {
        var tiles = Tiles<T>(n);
        // Nears starts empty so a tap reaches only the tile and any neighbour a test sets.
        foreach (dynamic t in tiles) t.Nears = new GameObject[0];
        return tiles;
    }

    [Fact]
    public void ATapAdvancesATileAndItsNeighboursAndTheTargetClearsBoardOne()
    {
        ResetButton_S12_1 p = Clearing<ResetButton_S12_1>("puzzle1");
        var tiles = Board<Answer_ChangePhase_S12_1>(25);
        p.Answers = tiles.Select(t => t.gameObject).ToArray();
        tiles[23].Nears = new[] { tiles[24].gameObject };
        Host.Frame();
        Tap(p.gameObject);
        // Reset must make every tile black except the centre tile 12, which is red.
        Assert.Equal(Enumerable.Range(0, 25).Select(i => i == 12 ? Color.red : Color.black), Colours(tiles));
        (tiles[0].phase, tiles[4].phase, tiles[12].phase, tiles[20].phase, tiles[23].phase) = (2, 3, 3, 3, 3);
        Host.Frame();
        // Tapping 23 advances it and its neighbour 24: 3 wraps to 0 and 0 goes to 1, shown red;
        // with the phases just set this meets the target.
        Tap(tiles[23].gameObject);
        Assert.Equal(new[] { 0, 1 }, new[] { tiles[23].phase, tiles[24].phase });
        Assert.Equal(Color.red, tiles[24].GetComponent<SpriteRenderer>().color);
        Host.Frame();
        Cleared(p);
    }

    [Fact]
    public void ABlackTileOnBoardOneDoesNotChange()
    {
        var tiles = Board<Answer_ChangePhase_S12_1>(2);
        tiles[0].Nears = new[] { tiles[1].gameObject };
        Host.Frame();
        Tap(tiles[0].gameObject);
        // Board one leaves a black tile of phase 0 alone, and its neighbour too.
        Assert.Equal(new[] { 0, 0 }, tiles.Select(t => t.phase));
    }

    [Fact]
    public void EveryTileOfTheStageFourteenBoardChangesAndItsTargetClears()
    {
        ResetButton_S14_2 p = Clearing<ResetButton_S14_2>("puzzle2");
        var tiles = Board<Answer_ChangePhase_S14_2>(19);
        p.Answers = tiles.Select(t => t.gameObject).ToArray();
        tiles[2].Nears = new[] { tiles[3].gameObject };
        Host.Frame();
        Tap(p.gameObject);
        // Reset must make every tile black except the centre tile 9, which is yellow.
        Assert.Equal(Enumerable.Range(0, 19).Select(i => i == 9 ? Color.yellow : Color.black), Colours(tiles));
        Tap(tiles[2].gameObject);
        // Unlike board one, black tiles here advance: tiles 2 and 3 go from 0 to 1.
        Assert.Equal(new[] { 1, 1 }, new[] { tiles[2].phase, tiles[3].phase });
        int[] target = { 0, 3, 3, 0, 2, 0, 2, 2, 3, 1, 3, 2, 2, 0, 2, 0, 3, 3, 0 };
        // Every tile matches the target except tile 9 at 0, and tapping it advances it to its
        // target of 1.
        for (int i = 0; i < 19; i++) tiles[i].phase = i == 9 ? 0 : target[i];
        Tap(tiles[9].gameObject);
        Host.Frame();
        Cleared(p);
    }

    [Fact]
    public void TheYellowBoardFlipsNeighboursNextStepClearsAllYellowAndResets()
    {
        ResetButton_S12_4 p = Clearing<ResetButton_S12_4>("puzzle3");
        var tiles = Tiles<Answer_ChangePhase_S12_4>(25);
        p.Answers = tiles.Select(t => t.gameObject).ToArray();
        foreach (var t in tiles) (t.phase, t.Horizontal, t.Vertical) = (true, new GameObject[0], new GameObject[0]);
        (tiles[0].phase, tiles[1].phase, tiles[5].phase, tiles[10].phase) = (false, true, false, false);
        (tiles[0].Horizontal, tiles[0].Vertical) = (new[] { tiles[1].gameObject }, new[] { tiles[5].gameObject, tiles[10].gameObject });
        Host.Frame();
        Tap(p.gameObject);
        // Reset must give exactly this set of true tiles, with tile 2 drawn black.
        Assert.Equal(new[] { 0, 1, 5, 6, 7, 9, 11, 14, 16, 17, 21, 24 }, Enumerable.Range(0, 25).Where(i => tiles[i].phase));
        Assert.Equal(Color.black, tiles[2].GetComponent<SpriteRenderer>().color);
        foreach (var t in tiles) t.phase = true;
        (tiles[0].phase, tiles[1].phase, tiles[5].phase, tiles[10].phase) = (false, true, false, false);
        Tap(tiles[0].gameObject);
        // Tapping tile 0 flips it and its neighbours: 0, 5 and 10 go from false to true, and 1
        // goes from true to false.
        Assert.Equal(new[] { true, false, true, true }, new[] { tiles[0], tiles[1], tiles[5], tiles[10] }.Select(t => t.phase));
        // Tile 1 has no neighbours, so tapping it flips only itself back to true, leaving every
        // tile true so the board clears.
        Tap(tiles[1].gameObject);
        Host.Frame();
        Cleared(p);
    }
}
