/*
 * Drives each UI motion component through the engine stub by setting Time by hand and sending
 * Update, then checks the position or rotation it wrote. Each test builds its own object and sets
 * every clock field it depends on before sending messages. Parallel runs are off so that one
 * test's Time values cannot reach another mid-test.
 */
using System;
using UnityEngine;
using Xunit;

// The engine's clock and the scripts' statics are global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MotionTests
{
    /// <summary>
    /// With no x or y part, q.z is sin(a/2) and q.w is cos(a/2), so twice their atan2 gives the
    /// angle a back in degrees.
    /// </summary>
    static double AngleAboutZ(Quaternion q)
    {
        return 2.0 * Math.Atan2(q.z, q.w) * 180.0 / Math.PI;
    }

    [Fact]
    public void SpinnerTurnsByTimeTimesDegreesPerSecond()
    {
        GameObject go = new GameObject("Spinner");
        go.AddComponent(typeof(UISpinner));
        Time.time = 0.25f;
        go.SendMessage("Update");
        // At 0.25 s the expected 90 degrees is a quarter turn, one full turn per second, to 3
        // decimal places.
        Assert.Equal(90.0, AngleAboutZ(go.transform.localRotation), 3);
    }

    [Fact]
    public void WobbleTurnsByScaledSine()
    {
        GameObject go = new GameObject("Wobble");
        go.AddComponent(typeof(UIWobble));
        Time.time = 0.1f;
        go.SendMessage("Update");
        // The expected angle is 10 times sin(1), about 8.41 degrees.
        Assert.Equal(10.0 * Math.Sin(10.0 * 0.1), AngleAboutZ(go.transform.localRotation), 3);
    }

    [Fact]
    public void WalkerWalksFromItsStartAndWrapsAfterItsDuration()
    {
        GameObject go = new GameObject("Walker");
        go.transform.localPosition = new Vector3(5.0f, 0.0f, 0.0f);
        // The clock is set before AddComponent, which runs Awake and OnEnable; from x = 5 the
        // walker is expected at 5.25 after 0.25 s and back at 5 after 0.5 s.
        Time.time = 1.1f;
        go.AddComponent(typeof(UIWalker));

        Time.time = 1.35f;
        go.SendMessage("Update");
        Assert.Equal(5.25f, go.transform.localPosition.x, 4);

        Time.time = 1.6f;
        go.SendMessage("Update");
        Assert.Equal(new Vector3(5.0f, 0.0f, 0.0f), go.transform.localPosition);
    }

    [Fact]
    public void TransitionStartsOffsetAndComesBackToItsOriginal()
    {
        GameObject go = new GameObject("Panel");
        go.transform.localPosition = new Vector3(10.0f, 0.0f, 0.0f);
        UITransition transition = (UITransition) go.AddComponent(typeof(UITransition));
        transition.transitionOffset = new Vector3(100.0f, 0.0f, 0.0f);
        // AddComponent already sent OnEnable before the offset was set, so it is sent again; the
        // panel then starts at 10 + 100 = 110.
        go.SendMessage("OnEnable");
        Assert.Equal(110.0f, go.transform.localPosition.x);

        Time.deltaTime = 0.1f;
        go.SendMessage("Update");
        // One 0.1 s step moves it from 110 to 100.
        Assert.Equal(100.0f, go.transform.localPosition.x, 3);

        // within 1 unit: it stands exactly on the original
        Time.deltaTime = 0.995f;
        go.SendMessage("Update");
        Assert.Equal(new Vector3(10.0f, 0.0f, 0.0f), go.transform.localPosition);
    }
}
