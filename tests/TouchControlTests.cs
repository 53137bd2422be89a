/*
 * Drives TouchControl through the stub engine: each test sends Start, feeds frames by setting
 * Input.touches and sending Update, then checks the cube's angles, position and scale. Per the
 * expected values, a high drag tilts, a low drag moves, two fingers scale, and nothing acts before
 * Start or over UI.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The engine's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TouchControlTests {
    /// <summary>
    /// xUnit makes a new instance per test, so these objects are fresh each time, while the
    /// constructor overwrites the shared statics.
    /// </summary>
    private GameObject controller = new GameObject();
    private GameObject cube = new GameObject();
    private TouchControl touchControl;

    // Builds the objects as the scene would; each test sends Start itself.
    public TouchControlTests() {
        // 1152 is 0.6 of this height; the tests expect tilting at y 1152 and moving at 1151.
        Screen.height = 1920;
        EventSystem.current = new GameObject().AddComponent<EventSystem>();
        new GameObject().AddComponent<Game>();
        touchControl = controller.AddComponent<TouchControl>();
        touchControl.cube = cube;
        touchControl.cubemapOpen = cube.AddComponent<CubeMapOpen>();
    }

    [Fact]
    public void DragInTopTiltsOnlyWithinRangeOfLastReset() {
        controller.SendMessage("Start");
        // Moving 6 pixels up tilts x by 3 degrees, half a degree per pixel.
        Frame(Finger(0, TouchPhase.Moved, 540, 1152, 0, 6));
        AssertAngles(3, 0, 0);
        // At 3 degrees, move.y 4 adds only 0.5.
        Frame(Finger(0, TouchPhase.Moved, 540, 1500, 0, 4));
        AssertAngles(3.5f, 0, 0);
        touchControl.ResetInfo();
        // After ResetInfo the allowed window is centred on 3.5, so the same 4 pixels add the full
        // 2 degrees.
        Frame(Finger(0, TouchPhase.Moved, 540, 1500, 0, 4));
        AssertAngles(5.5f, 0, 0);
        // -40 pixels would reach -14.5 degrees, but the angle stops at 0, which is 3.5 below the
        // reset angle.
        Frame(Finger(0, TouchPhase.Moved, 540, 1500, 0, -40));
        AssertAngles(0, 0, 0);
        AssertVector(0, 0, 0, cube.transform.position);
    }

    [Fact]
    public void DragInTopInVRTurnsWithoutCap() {
        Game.Instance.gameMode = GameMode.VR;
        controller.SendMessage("Start");
        // IsCanRotateY is still off, so the horizontal 20 is ignored and the vertical 20 gives 10
        // degrees.
        Frame(Finger(0, TouchPhase.Moved, 540, 1500, 20, 20));
        AssertAngles(10, 0, 0);
        touchControl.IsCanRotateY = true;
        Frame(Finger(0, TouchPhase.Moved, 540, 1500, 0, 20));
        AssertAngles(20, 0, 0);
        // With IsCanRotateY set, 20 pixels rightward turn y by -10 degrees, read back as 350,
        // while x stays at 20.
        Frame(Finger(0, TouchPhase.Moved, 540, 1500, 20, 0));
        AssertAngles(20, 350, 0);
    }

    [Fact]
    public void DragInLowerPartMovesCubeMap() {
        controller.SendMessage("Start");
        // A 100 by -50 pixel drag moves the cube 1 by -0.5, a hundredth of a unit per pixel.
        Frame(Finger(0, TouchPhase.Moved, 540, 1151, 100, -50));
        AssertVector(1, -0.5f, 0, cube.transform.position);
        AssertAngles(0, 0, 0);
    }

    [Fact]
    public void PinchScalesFromBaselineOncePastOnePixel() {
        controller.SendMessage("Start");
        Frame(Finger(0, TouchPhase.Stationary, 500, 1000), Finger(1, TouchPhase.Began, 600, 1000));
        AssertVector(1, 1, 1, cube.transform.localScale);
        Frame(Finger(0, TouchPhase.Moved, 500, 1000), Finger(1, TouchPhase.Moved, 800, 1000));
        AssertVector(1.2f, 1.2f, 1.2f, cube.transform.localScale);
        // Spreading from 100 to 300 apart added 0.2; a change of exactly 1 pixel is skipped and
        // keeps the baseline at 300, so 801.5 then adds 1.5 times 0.001.
        Frame(Finger(0, TouchPhase.Moved, 500, 1000), Finger(1, TouchPhase.Moved, 801, 1000));
        AssertVector(1.2f, 1.2f, 1.2f, cube.transform.localScale);
        Frame(Finger(0, TouchPhase.Moved, 500, 1000), Finger(1, TouchPhase.Moved, 801.5f, 1000));
        AssertVector(1.2015f, 1.2015f, 1.2015f, cube.transform.localScale);
    }

    [Fact]
    public void TouchesBeforeStartOrOverUIAreIgnored() {
        Frame(Finger(0, TouchPhase.Moved, 540, 1500, 0, 6));
        Frame(Finger(0, TouchPhase.Moved, 540, 300, 100, -50));
        controller.SendMessage("Start");
        // Only finger 0 is marked, yet the two-finger frames below must leave the scale unchanged
        // too.
        EventSystem.current.pointersOverUI.Add(0);
        Frame(Finger(0, TouchPhase.Moved, 540, 1500, 0, 6));
        Frame(Finger(0, TouchPhase.Moved, 540, 300, 100, -50));
        Frame(Finger(0, TouchPhase.Stationary, 500, 1000), Finger(1, TouchPhase.Began, 600, 1000));
        Frame(Finger(0, TouchPhase.Moved, 500, 1000), Finger(1, TouchPhase.Moved, 800, 1000));
        AssertAngles(0, 0, 0);
        AssertVector(0, 0, 0, cube.transform.position);
        AssertVector(1, 1, 1, cube.transform.localScale);
    }

    private void Frame(params Touch[] touches) {
        Input.touches = touches;
        controller.SendMessage("Update");
    }

    private static Touch Finger(int fingerId, TouchPhase phase, float x, float y, float dx = 0, float dy = 0) {
        return new Touch { fingerId = fingerId, phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) };
    }

    // Angles are compared modulo 360.
    private void AssertAngles(float x, float y, float z) {
        Vector3 angles = cube.transform.eulerAngles;
        // Adding 540 puts a match at 180, away from the wrap: 359.9995 against 0 gives 179.9995,
        // within 0.001.
        Assert.InRange((angles.x - x + 540) % 360, 179.999f, 180.001f);
        Assert.InRange((angles.y - y + 540) % 360, 179.999f, 180.001f);
        Assert.InRange((angles.z - z + 540) % 360, 179.999f, 180.001f);
    }

    private static void AssertVector(float x, float y, float z, Vector3 actual) {
        Assert.Equal(x, actual.x, 0.00001f);
        Assert.Equal(y, actual.y, 0.00001f);
        Assert.Equal(z, actual.z, 0.00001f);
    }
}
