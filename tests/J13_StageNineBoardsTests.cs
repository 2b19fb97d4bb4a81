/*
 * Tests the stage nine boards on the board and aisle objects of BoardTest. Random is seeded with 2
 * so tile phases drawn at start repeat from run to run. Open taps a Safe_Open_S9 to show the
 * board. Binary builds board one, checks that its reset button clears the answers, then enters the
 * count of red tiles plus extra as three bits. Further tests cover the example, back and hint
 * buttons, board two's differences, board three's code and board four's neighbour flips.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class J13_StageNineBoardsTests : BoardTest
{
    public J13_StageNineBoardsTests()
    {
        UnityEngine.Random.InitState(2);
    }

    void Open()
    {
        var safe = Obj("Safe").AddComponent<Safe_Open_S9>();
        (safe.aisle, safe.puzzle) = (aisle, board);
        Tap(safe.gameObject);
        Host.Frame();
    }

    /// <summary>Taps the answer tiles that read, in binary, the count of red puzzle tiles, plus extra.</summary>
    Puzzle_S9_1 Binary(int extra)
    {
        var reset = Obj("Reset", parent: board).AddComponent<ResetButton_S9>();
        Puzzle_S9_1 p = Clearing<Puzzle_S9_1>("puzzle1");
        p.puzzle = Tiles<Puzzle_SetPhase_S9>(6).Select(t => t.gameObject).ToArray();
        var answers = Tiles<Answer_PhaseChange_S9>(3);
        p.answer = reset.answers = answers.Select(t => t.gameObject).ToArray();
        Open();
        Tap(answers[0].gameObject);
        // One answer is tapped and reset at once, so the check below proves reset clears both
        // phase and red colour.
        Tap(reset.gameObject);
        Assert.All(answers, a => Assert.False(a.phase || a.GetComponent<SpriteRenderer>().color.r > 0));
        int red = p.puzzle.Count(t => t.GetComponent<Puzzle_SetPhase_S9>().phase) + extra;
        // A count of 0 would tap nothing, so the seeded board must have at least one red tile.
        Assert.True(board.activeSelf && !aisle.activeSelf && red > 0);
        // Answer 0 is the highest bit: a count of 5, binary 101, taps answers 0 and 2.
        for (int bit = 0; bit < 3; bit++)
            if ((red >> (2 - bit) & 1) == 1) Tap(answers[bit].gameObject);
        Host.Frame();
        return p;
    }

    [Fact]
    public void TheSafeOpensBoardOneAndTheBinaryCountClearsIt() => Cleared(Binary(0));

    [Fact]
    public void AWrongAnswerLeavesTheBoardOpenAndTheButtonsShowAndClose()
    {
        // Adding 2 to the count makes the tapped pattern wrong, so the board must stay open.
        Binary(2);
        Assert.True(board.activeSelf);
        var example = Obj("Example");
        var show = Obj("Show").AddComponent<Example_Reveal>();
        (show.example, show.puzzle) = (example, board);
        Tap(show.gameObject);
        Assert.True(example.activeSelf && !board.activeSelf);
        var back = Obj("Back").AddComponent<GoBackButton_Back_S9>();
        (back.aisle, back.puzzle) = (aisle, example);
        Tap(back.gameObject);
        Assert.True(aisle.activeSelf && !example.activeSelf);
        var hint = Obj("Hint");
        hint.AddComponent<Hint_Hide>();
        hint.SetActive(false);
        var link = Obj("Link").AddComponent<Hint_Reveal>();
        link.hint = hint;
        Tap(link.gameObject);
        Host.Frame();
        Assert.True(hint.activeSelf);
        // Any tap, here at (0, 1), must hide the open hint.
        Host.Tap(Vector2.up);
        Assert.False(hint.activeSelf);
    }

    [Fact]
    public void BoardTwoWantsRedWhereTheTilesDifferAndBoardThreeTurnsItsLightRedOnce()
    {
        Puzzle_S9_2 p = Clearing<Puzzle_S9_2>("puzzle2");
        var tiles = Tiles<Puzzle_SetPhase_S9>(8);
        p.puzzle = tiles.Select(t => t.gameObject).ToArray();
        var answers = Tiles<Answer_PhaseChange_S9>(4);
        p.answer = answers.Select(t => t.gameObject).ToArray();
        Open();
        Assert.True(board.activeSelf);
        // Answer i goes red where tile i and tile i + 4 differ; for example tiles 0 and 4 at red
        // and black mean answer 0 is tapped.
        for (int i = 0; i < 4; i++)
            if (tiles[i].phase != tiles[i + 4].phase) Tap(answers[i].gameObject);
        Host.Frame();
        Cleared(p);

        // The frame lets the Destroy finish before board three reuses the same board object.
        Object.Destroy(p.gameObject);
        Host.Frame();
        board.SetActive(true);
        var light = Light("Light");
        var three = Obj("Board 3", parent: board).AddComponent<Puzzle_S9_3>();
        var codes = Obj("Codes", parent: board).AddComponent<Puzzle_SetPhase_S9_3>();
        codes.puzzle = Tiles<SpriteRenderer>(9).Select(t => t.gameObject).ToArray();
        var code = Tiles<Answer_PhaseChange_S9>(6);
        (three.puzzle, three.answer, three.answerLight) = (codes.gameObject, code.Select(t => t.gameObject).ToArray(), light.gameObject);
        Host.Frame();
        // Code tile 0 must show red exactly when its code is 1, 3 or 5.
        Assert.Equal(new[] { 1, 3, 5 }.Contains(codes.codes[0]), codes.puzzle[0].GetComponent<SpriteRenderer>().color.r == 1);
        for (int i = 0; i < 3; i++)
        {
            // The table turns a code into a two-bit answer: bit 1 taps code[i] and bit 2 taps
            // code[i + 3], so code 3 gives 2 and taps only the lower tile.
            int want = new[] { 0, 3, 3, 2, 1, 0 }[codes.codes[i]];
            if ((want & 1) == 1) Tap(code[i].gameObject);
            // The light may not turn red while the first two columns are still being entered.
            Assert.False(light.Switch_R && i < 2);
            if ((want & 2) == 2) Tap(code[i + 3].gameObject);
        }
        // Red must hold for six frames in a row, so the light is set once and not toggled back.
        for (int f = 0; f < 6; f++)
        {
            Host.Frame();
            Assert.True(light.Switch_R && light.Light_R.activeSelf);
        }
    }

    [Fact]
    public void BoardFourFlipsNeighboursClearsWhenAllRedAndTheResetButtonsRestore()
    {
        ResetButton_S9_4 p = Clearing<ResetButton_S9_4>("puzzle4");
        var tiles = Tiles<Answer_PhaseChange_S9_4>(25);
        p.Answers = tiles.Select(t => t.gameObject).ToArray();
        // All tiles start red except 0, 1 and 5, and only tile 0 has neighbours: 1 across, and 5
        // and 10 down.
        foreach (var t in tiles) (t.phase, t.Horizontal, t.Vertical) = (true, new GameObject[0], new GameObject[0]);
        (tiles[0].phase, tiles[1].phase, tiles[5].phase) = (false, false, false);
        (tiles[0].Horizontal, tiles[0].Vertical) = (new[] { tiles[1].gameObject }, new[] { tiles[5].gameObject, tiles[10].gameObject });
        Open();
        Tap(p.gameObject);
        // Reset must give exactly this set of red tiles, with tile 0 drawn black.
        Assert.Equal(new[] { 1, 2, 3, 4, 8, 9, 12, 13, 16, 17, 18, 19, 22, 24 }, Enumerable.Range(0, 25).Where(i => tiles[i].phase));
        Assert.Equal(Color.black, tiles[0].GetComponent<SpriteRenderer>().color);
        foreach (var t in tiles) t.phase = true;
        (tiles[0].phase, tiles[1].phase, tiles[5].phase, tiles[10].phase) = (false, false, false, false);
        // Tapping tile 0 flips it and its three neighbours from black to red, which makes every
        // tile red, so the board clears after a frame.
        Tap(tiles[0].gameObject);
        Assert.True(tiles[0].phase && tiles[1].phase && tiles[5].phase && tiles[10].phase);
        Assert.Equal(Color.red, tiles[5].GetComponent<SpriteRenderer>().color);
        Host.Frame();
        Cleared(p);
    }
}
