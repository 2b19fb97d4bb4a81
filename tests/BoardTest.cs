/*
 * Tests build tiles with Tiles, wire a checker with Clearing, and assert the end state with
 * Cleared.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A board (inactive until opened) and the aisle it replaces, with the parts that clear a board.</summary>
public abstract class BoardTest : GameTest
{
    protected readonly GameObject aisle, board;

    protected BoardTest()
    {
        aisle = Obj("Aisle");
        board = Obj("Board");
        board.SetActive(false);
    }

    protected T[] Tiles<T>(int n) where T : Component, new() => Enumerable.Range(0, n).Select(i =>
    {
        var t = Obj("Tile " + i, parent: board);
        // A SpriteRenderer is always added; it is returned itself when T is SpriteRenderer,
        // otherwise a T is added as well and returned.
        return t.AddComponent<SpriteRenderer>() as T ?? t.AddComponent<T>();
    }).ToArray();

    protected dynamic Clearing<T>(string boardField) where T : MonoBehaviour, new()
    {
        dynamic p = Obj("Checker", parent: board).AddComponent<T>();
        (p.aisle, p.answerLight, p.answerLightRed) = (aisle, Obj("Answer Light"), Obj("Answer Light Red"));
        p.box = Obj("Gate").AddComponent<BoxCollider2D>();
        // The board field's name is passed in and set by reflection; for a name T lacks, GetField
        // returns null and the call throws.
        typeof(T).GetField(boardField).SetValue(p, board);
        return p;
    }

    protected void Cleared(dynamic p)
    {
        Assert.False(board.activeSelf || p.answerLight.activeSelf || p.box.enabled);
        Assert.True(aisle.activeSelf && p.answerLightRed.activeSelf);
    }
}
