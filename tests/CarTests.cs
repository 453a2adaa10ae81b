/*
 * Checks the player's car through a Rig returned by Go. Each test feeds held or tapped keys,
 * collisions or trigger entries into the stub engine. It then reads back wheel torques, lights,
 * material keywords, the warning and the end message. A pressed key reads as down only in the next
 * frame and stays held until it is released.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The player's car: driving, lights, collisions and continuous lines, and what shows its state.
/// </summary>
public class CarTests : SceneTest
{
    [Theory]
    [InlineData(KeyCode.W, 5000, 0)]
    [InlineData(KeyCode.S, -5000, 0)]
    [InlineData(KeyCode.A, 0, -40)]
    [InlineData(KeyCode.D, 0, 40)]
    public void KeysDriveAndSteerTheFrontWheels(KeyCode key, float torque, float steer)
    {
        SimpleCarController car = Go().Controller;
        // The key is never released, so it stays held through the frame. W or S make
        // GetAxis("Vertical") 1 or -1, and A or D make "Horizontal" -1 or 1; the expected torque
        // and steer carry the same sign.
        Input.Press(key);
        Engine.Frame();
        Assert.Equal(torque, car.frontDriverW.motorTorque);
        Assert.Equal(torque, car.frontPassengerW.motorTorque);
        Assert.Equal(steer, car.frontDriverW.steerAngle);
        Assert.Equal(steer, car.frontPassengerW.steerAngle);
    }

    [Fact]
    public void SpaceBrakesAllWheelsUntilReleased()
    {
        SimpleCarController car = Go().Controller;
        WheelCollider[] wheels = Wheels(car);
        Input.Press(KeyCode.Space);
        Engine.Frame();
        // The brake holds 100000000 on all four wheels while Space is held and drops to 0 in the
        // first frame after release.
        Assert.All(wheels, wheel => Assert.Equal(100000000, wheel.brakeTorque));
        Input.Release(KeyCode.Space);
        Engine.Frame();
        Assert.All(wheels, wheel => Assert.Equal(0, wheel.brakeTorque));
    }

    [Fact]
    public void FallingEndsTheMissionAndPutsTheCarBack()
    {
        Rig rig = Go();
        // One frame with the car below the ground (y -1) is enough to end the mission and reset
        // the car to (2, 0, -20).
        rig.Car.transform.position = new Vector3(5, -1, 5);
        Engine.Frame();
        Assert.Equal("Do not fall", rig.Message);
        Assert.Equal(new Vector3(2, 0, -20), rig.Car.transform.position);
    }

    [Fact]
    public void RTogglesTheHeadlightsAndSignalsLightTheirLampUntilASecondAfterTheyAreOff()
    {
        SimpleCarController car = Go().Controller;
        // R toggles both headlights together, so two taps switch them on and then off again.
        Tap(KeyCode.R);
        Assert.True(car.LightLeft.GetComponent<Light>().enabled && car.LightRight.GetComponent<Light>().enabled);
        Tap(KeyCode.R);
        Assert.False(car.LightLeft.GetComponent<Light>().enabled || car.LightRight.GetComponent<Light>().enabled);
        Tap(KeyCode.Q);
        Assert.True(car.LeftTurnSignal);
        Assert.True(car.LTS.IsKeywordEnabled("_EMISSION"));
        Assert.False(car.RTS.IsKeywordEnabled("_EMISSION"));
        Tap(KeyCode.Q);
        Assert.False(car.LeftTurnSignal);
        // The signal is off, but its material keeps emission until it times out. Frame(50) is 50 ×
        // 0.02 s = 1 s of scaled time at a timeScale of 1.
        Assert.True(car.LTS.IsKeywordEnabled("_EMISSION"));
        Engine.Frame(50);
        Assert.False(car.LTS.IsKeywordEnabled("_EMISSION"));

        Tap(KeyCode.E);
        Assert.True(car.RightTurnSignal);
        Assert.True(car.RTS.IsKeywordEnabled("_EMISSION"));
        // With both signals on, both flags read true until the next frame, which clears both.
        Tap(KeyCode.Q);
        Assert.True(car.LeftTurnSignal && car.RightTurnSignal);
        Engine.Frame();
        Assert.False(car.LeftTurnSignal || car.RightTurnSignal);
    }

    [Fact]
    public void EachCollisionWarnsHarderTheSixthEndsTheMissionAndSoDoesAPedestrian()
    {
        Rig rig = Go();
        Assert.False(rig.Warning.activeSelf);
        GameObject wall = Body("Wall");
        // Each of the first five collisions shows the warning with a harder text and plays its
        // animation, while the mission stays open. The sixth collision ends it.
        foreach (string text in new[] { "Do not collide", "Do not collide too much", "Be careful and do not collide too much",
            "You should be more careful and do not collide too much", "You have to be more careful and do not collide too much" })
        {
            Engine.Collide(rig.Car, wall);
            Assert.True(rig.Warning.activeSelf && rig.Warning.GetComponent<Animation>().isPlaying);
            Assert.Equal(text, rig.Warning.GetComponent<Text>().text);
            Assert.False(rig.GM.End);
        }
        Engine.Collide(rig.Car, wall);
        Assert.Equal("You have to be more careful and do not damage", rig.Message);
        // Entering a pedestrian body ends the mission again and replaces the collision message.
        Engine.Enter(rig.Car, Body("Pedestrian"));
        Assert.Equal("Oh no, you have pressed someone", rig.Message);
    }

    [Theory]
    [InlineData("Central", "Extreme", "", "Do not cross the continuous lines without turning on corner lights")]
    [InlineData("OppositeSide", "SameSide", "", "Do not cross the continuous lines without turning on corner lights")]
    [InlineData("Central", "Extreme", "QE", "Do not cross the continuous lines without turning on corner lights")]
    [InlineData("OppositeSide", "SameSide", "E", null)]
    [InlineData("Central", "SameSide", "", null)]
    public void CrossingContinuousLinesNeedsExactlyOneSignal(string line, string otherLine, string signals, string message)
    {
        Rig rig = Go();
        // The car's TocusTrigger enters two line bodies, and each character of signals is then
        // tapped as a key. No signal or both signals give the message; only E gives none. Central
        // followed by SameSide gives none even without a signal. A null message means the mistake
        // text was never set.
        Engine.Enter(rig.TocusTrigger, Body(line));
        Engine.Enter(rig.TocusTrigger, Body(otherLine));
        Signal(signals);
        Engine.Frame();
        Assert.Equal(message, rig.Message);
    }

    [Fact]
    public void SpeedometerShowsTheSpeedAndTheRightMouseButtonTurnsTheCameraAroundItsParent()
    {
        Rig rig = Go();
        Text text = new GameObject("Speedometer").AddComponent<Text>();
        text.gameObject.AddComponent<Speedometer>().Tocus = rig.Car;
        // A velocity of (3, 0, 4) has a magnitude of 5, shown as "5 MPS".
        rig.Controller.rb.velocity = new Vector3(3, 0, 4);
        Engine.Frame();
        Assert.Equal("5 MPS", text.text);

        GameObject pivot = new GameObject("Pivot");
        GameObject camera = new GameObject("Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<MoveMouse>();
        camera.transform.SetParent(pivot.transform);
        Vector3 start = camera.transform.position = new Vector3(0, 2, -10);
        // With the right button up for two frames the camera stays put. Once Mouse1 is held
        // (GetMouseButton(1) is Mouse0 + 1), it moves. Its distance from the pivot at the origin
        // stays |(0, 2, -10)| = √104 ≈ 10.198, checked to 4 decimals.
        Input.mousePosition = new Vector3(1440, 500, 0);
        Engine.Frame(2);
        Assert.Equal(start, camera.transform.position);
        Input.Press(KeyCode.Mouse1);
        Engine.Frame();
        Assert.NotEqual(start, camera.transform.position);
        Assert.Equal(start.magnitude, Vector3.Distance(pivot.transform.position, camera.transform.position), 4);
    }
}
