/*
 * Tests the light circuit. Light_DeactiveOthers keeps a single bulb lit, and the light-button
 * panel opens for the lit light and gains R, G and B buttons from flowers. A colour request made
 * to a dark light waits for its bulb, and Light_Simple_OnOff mirrors its bulb. Bulb builds a
 * Light-tagged parent with a LightBulb-tagged child that carries a collider and Light_Activation.
 * Panel also builds a hero whose Player_TouchMovement points at the panel through uncle.
 */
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
        // Tapping b2 must put b1 out, but only after a frame has run.
        Tap(b2.gameObject);
        Host.Frame();
        Assert.True(b2.Active);
        Assert.False(b1.Active);
    }

    /// <summary>The light buttons panel: child 0 holds the R, G, B and Cancel buttons.</summary>
    static PlayingUI_LightButtons Panel()
    {
        var panel = Obj("Light Buttons").AddComponent<PlayingUI_LightButtons>();
        var buttons = Obj("Buttons", parent: panel.gameObject);
        // The constraint means every button script used here derives from PlayingUI_LightButtons
        // itself.
        T Button<T>(string name) where T : PlayingUI_LightButtons, new()
        {
            var b = Obj(name, parent: buttons);
            Obj(name + " Image", parent: b);
            dynamic s = b.AddComponent<T>();
            s.rect = b.AddComponent<RectTransform>();
            // Buttons start inactive so the tests can see a flower turn them on.
            b.SetActive(false);
            return s;
        }
        panel.rb = Button<PlayingUI_Rbutton>("R").gameObject;
        panel.gb = Button<PlayingUI_Gbutton>("G").gameObject;
        panel.bb = Button<PlayingUI_Bbutton>("B").gameObject;
        panel.cancel = Button<PlayingUI_Cancel>("Cancel").gameObject;
        var hero = Obj("Hero", "Player");
        hero.AddComponent<Rigidbody2D>();
        hero.AddComponent<Animator>();
        hero.AddComponent<Player_TouchMovement>().uncle = panel.gameObject;
        hero.AddComponent<BoxCollider2D>();
        return panel;
    }

    [Fact]
    public void TheRedFlowerAndTheRButtonTurnTheLitLightRed()
    {
        var panel = Panel();
        Light_OnOff l1 = Light("Light 1", false), l2 = Light("Light 2", false);
        Obj("Circuit").AddComponent<Light_DeactiveOthers>();
        var flower = Obj("Red Flower").AddComponent<RedFlower_Get_S5>();
        flower.lightButtons = panel.gameObject;
        Host.Frame();
        // The buttons stay hidden until some light's bulb is tapped, and show on the next frame.
        Assert.False(panel.transform.GetChild(0).gameObject.activeSelf);
        Tap(l1.Bulb);
        Host.Frame();
        Assert.True(panel.transform.GetChild(0).gameObject.activeSelf);
        Tap(l2.Bulb);
        // Tapping the second bulb must put the first out and make panel.liting point at the second
        // light.
        Host.Run(0.1f);
        Assert.False(l1.Act.Active);
        Assert.Same(l2, panel.liting);

        // Touching the red flower must grant the R button and Cancel but not G.
        Send(flower.gameObject, "OnCollisionEnter2D", Object.FindObjectOfType<Player_TouchMovement>().gameObject);
        Host.Frame();
        Assert.True(panel.rb.activeSelf && panel.cancel.activeSelf);
        Assert.False(panel.gb.activeSelf);
        var r = panel.rb.GetComponent<PlayingUI_Rbutton>();
        Host.Frame();
        // RbuttonOn is called twice and red is still on afterwards, so a repeated call must not
        // toggle it back off.
        r.RbuttonOn();
        r.RbuttonOn();
        Host.Frame();
        Assert.True(l2.Switch_R && l2.Light_R.activeSelf);
        r.RbuttonOff();
        Host.Frame();
        Assert.False(l2.Switch_R || l2.Light_R.activeSelf);

        // Canceling must put the lit light out and hide the panel's buttons.
        panel.cancel.GetComponent<PlayingUI_Cancel>().Canceling();
        Host.Run(0.1f);
        Assert.False(l2.Act.Active);
        Assert.False(panel.transform.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void ARequestToADarkLightWaitsUntilItsBulbIsLit()
    {
        var light = Light("Light", false);
        // The G request is held for half a second without effect and is applied the moment the
        // bulb is tapped, with no frame in between, also setting the animator bool "G".
        Press(light, "G");
        Host.Run(0.5f);
        Assert.False(light.Switch_G);
        Tap(light.Bulb);
        Assert.True(light.Switch_G && light.Light_G.activeSelf);
        Assert.True(light.GetComponent<Animator>().GetBool("G"));
    }

    [Fact]
    public void OneRequestAFrameRedFirstAndTheSimpleLightFollowsItsBulb()
    {
        var light = Light("Light");
        var simple = Obj("Lamp").AddComponent<Light_Simple_OnOff>();
        (simple.Bulb, simple.Light) = (light.Bulb, Obj("Glow"));
        // Two requests raised in the same frame are applied one per frame, red first, so blue only
        // lands on the second frame.
        light.Button_B = light.Button_R = true;
        Host.Frame();
        Assert.True(light.Switch_R);
        Assert.False(light.Switch_B);
        Host.Frame();
        Assert.True(light.Switch_B);
        // The lamp's glow follows the bulb at once: on while lit, and off right after the tap with
        // no frame run.
        Assert.True(simple.Light.activeSelf);
        Tap(light.Bulb);
        Assert.False(simple.Light.activeSelf);
    }

    [Fact]
    public void TheGreenAndBlueFlowersShowTheirButtons()
    {
        var panel = Panel();
        var hero = Object.FindObjectOfType<Player_TouchMovement>().gameObject;
        var green = Obj("Green Flower").AddComponent<GreenFlower_Get_S10>();
        green.lightButtons = panel.gameObject;
        var blue = Obj("Blue Flower").AddComponent<BlueFlower_Get_S15>();
        (blue.lightButtons, blue.canvas) = (panel.gameObject, Obj("Canvas"));
        blue.canvas.SetActive(false);
        // The same new Light_Activation becomes both the light's Act and the blue flower's lit2,
        // and it starts lit.
        var bulb = Light("Light").Act = blue.lit2 = Obj("Old Bulb").AddComponent<Light_Activation>();
        bulb.Active = true;
        Host.Frame();
        // A collider that is not the hero must leave the panel's gf flag unset.
        Send(green.gameObject, "OnCollisionEnter2D", panel.gameObject.AddComponent<BoxCollider2D>().gameObject);
        Assert.False(panel.gf);
        Send(green.gameObject, "OnCollisionEnter2D", hero);
        Send(blue.gameObject, "OnCollisionEnter2D", hero);
        Host.Frame();
        Assert.True(panel.gb.activeSelf && panel.bb.activeSelf && blue.canvas.activeSelf);
        // After the hero touches both flowers, the old bulb must be out and both flower objects
        // destroyed; Unity's bool conversion is false for destroyed objects.
        Assert.False(bulb.Active || green || blue);
    }
}
