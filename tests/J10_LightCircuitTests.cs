using UnityEngine;
using Xunit;

public class J10_LightCircuitTests : GameTest
{
    static Light_Activation Bulb(int i)
    {
        var light = Obj("Light " + i, "Light");
        var bulb = Obj("Bulb " + i, "LightBulb", light);
        bulb.AddComponent<CircleCollider2D>();
        return bulb.AddComponent<Light_Activation>();
    }

    [Fact]
    public void TappingASecondBulbPutsTheFirstOut()
    {
        var b1 = Bulb(1);
        var b2 = Bulb(2);
        Obj("Circuit").AddComponent<Light_DeactiveOthers>();
        Host.Frame();
        Tap(b1.gameObject);
        Assert.True(b1.Active);
        Tap(b2.gameObject);
        Host.Frame();
        Assert.True(b2.Active);
        Assert.False(b1.Active);
    }
}
