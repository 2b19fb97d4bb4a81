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
        Application.persistentDataPath = System.IO.Directory.CreateTempSubdirectory().FullName;
        Player_GameManager.Death = false;
        Cancel_ActScnButton_SMain.act = 0;
    }

    protected static GameObject Obj(string name, string tag = "Untagged", GameObject parent = null)
    {
        var g = new GameObject(name) { tag = tag };
        if (parent != null) g.transform.parent = parent.transform;
        return g;
    }

    /// <summary>A light (tag Light) with its bulb (tag LightBulb) under it, its animator and its R, G and B lights.</summary>
    protected static Light_OnOff Light(string name, bool lit = true)
    {
        var light = Obj(name, "Light");
        var bulb = Obj(name + " Bulb", "LightBulb", light);
        bulb.AddComponent<CircleCollider2D>();
        bulb.AddComponent<Light_Activation>().Active = lit;
        light.AddComponent<Animator>();
        var l = light.AddComponent<Light_OnOff>();
        l.Bulb = bulb;
        l.Light_R = Obj(name + " R", parent: light);
        l.Light_G = Obj(name + " G", parent: light);
        l.Light_B = Obj(name + " B", parent: light);
        return l;
    }

    /// <summary>Asks the light for its colours, as the R, G and B buttons do: one request a frame.</summary>
    protected static void Press(Light_OnOff light, string colours)
    {
        foreach (char c in colours)
        {
            if (c == 'R') light.Button_R = true;
            if (c == 'G') light.Button_G = true;
            if (c == 'B') light.Button_B = true;
            Host.Frame();
        }
    }

    /// <summary>The scene loads, seconds from now and not before.</summary>
    protected static void LoadsAfter(float seconds, string scene)
    {
        Host.Run(seconds - 0.1f);
        Assert.Null(Application.loadedLevelName);
        Host.Run(0.2f);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    protected static void Tap(GameObject g)
    {
        g.SendMessage("OnMouseDown");
        Host.Frame();
    }

    protected static void Send(GameObject to, string message, GameObject from) =>
        to.SendMessage(message, message.StartsWith("OnTrigger") ? from.GetComponent<Collider2D>() : new Collision2D(from.GetComponent<Collider2D>()));
}
