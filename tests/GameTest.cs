using UnityEngine;
using Xunit;

// The stand-in's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, with time, input and the game's statics reset.</summary>
public abstract class GameTest
{
    protected GameTest()
    {
        Host.Reset();
        Player_GameManager.Death = false;
        Cancel_ActScnButton_SMain.act = 0;
    }

    protected static GameObject Obj(string name, string tag = "Untagged", GameObject parent = null)
    {
        var g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.parent = parent.transform;
        return g;
    }

    protected static void Tap(GameObject g)
    {
        g.SendMessage("OnMouseDown");
        Host.Frame();
    }

    protected static void Send(GameObject to, string message, GameObject from) =>
        to.SendMessage(message, message.StartsWith("OnTrigger") ? from.GetComponent<Collider2D>() : new Collision2D(from.GetComponent<Collider2D>()));
}
