/*
 * Checks two camera-follow behaviours against a hero placed at (3, 4, 0). CameraMovement should
 * ease toward a framing with the hero centred horizontally and at 30% of the view height.
 * MeteorCamera_S12 should centre on the hero but stop at its bounds. Cam builds the camera at z
 * -10 and fills the follow script's target and bound fields at run time, so any behaviour with
 * those fields fits.
 */
using UnityEngine;
using Xunit;

public class J07_CameraFollowTests : GameTest
{
    static Camera Cam<T>(Transform target, float maxX = 100f) where T : MonoBehaviour, new()
    {
        var go = Obj("Main Camera", "MainCamera");
        var cam = go.AddComponent<Camera>();
        go.transform.position = new Vector3(0, 0, -10);
        // dynamic is needed because T only promises MonoBehaviour; a missing target or bound field
        // fails at run time with a binder error, not at compile time.
        dynamic follow = go.AddComponent<T>();
        follow.target = target;
        follow.MIN_X = follow.MIN_Y = -100f;
        follow.MAX_X = maxX;
        follow.MAX_Y = 100f;
        return cam;
    }

    static Transform Target()
    {
        var t = Obj("Hero", "Player").transform;
        t.position = new Vector3(3, 4, 0);
        return t;
    }

    [Fact]
    public void TheCameraEasesUntilTheHeroSitsLowInTheView()
    {
        var target = Target();
        var cam = Cam<CameraMovement>(target);
        Host.Run(0.1f);
        // After 0.1 s, x must have left 0 without reaching 3, which shows the camera eases rather
        // than snapping to its goal.
        Assert.InRange(cam.transform.position.x, 0.1f, 2.9f);
        Host.Run(2f);
        var v = cam.WorldToViewportPoint(target.position);
        Assert.InRange(v.x, 0.499f, 0.501f);
        Assert.InRange(v.y, 0.299f, 0.301f);
        Assert.Equal(-10f, cam.transform.position.z);
    }

    [Fact]
    public void TheMeteorCameraCentresTheHeroInsideItsBounds()
    {
        var target = Target();
        var cam = Cam<MeteorCamera_S12>(target, maxX: 1f);
        Host.Run(2f);
        // With maxX 1 the hero's x of 3 is out of bounds, so the camera must sit exactly on the
        // bound while y still tracks the hero's 4.
        Assert.Equal(1f, cam.transform.position.x);
        Assert.InRange(cam.transform.position.y, 3.99f, 4.01f);
    }

    [Fact]
    public void WithNoTargetTheCameraOnlyClamps()
    {
        // With no target and maxX 10, a camera moved to x 50 must be pulled back to 10 within one
        // frame, with y 0 and z -10 kept.
        var cam = Cam<CameraMovement>(null, maxX: 10f);
        cam.transform.position = new Vector3(50, 0, 0);
        Host.Frame();
        Assert.Equal(new Vector3(10, 0, -10), cam.transform.position);
    }
}
