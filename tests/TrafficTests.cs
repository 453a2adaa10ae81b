/*
 * Checks the traffic light manager, the trigger and collision scripts that read its state, the two
 * bot car scripts and the pedestrian waypoint walker. Each is built by hand in the scene that
 * SceneTest loads. Lights gives a manager with its six materials set, so the test can read their
 * emission keyword. Bot wires a bot's triggers, end cubes and four wheels, then runs a frame, so
 * tests drive it with velocities, contacts and frames alone. The light timing rests on frame
 * counts: the switch comes on the 700th frame at time scale 1.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// Traffic lights and their triggers, bot cars and pedestrians.
/// </summary>
public class TrafficTests : SceneTest
{
    /// <summary>
    /// All six materials are set so the test can see which ones have the emission keyword on.
    /// </summary>
    static LightManagerScript Lights()
    {
        LightManagerScript lights = new GameObject("TrafficLight").AddComponent<LightManagerScript>();
        lights.RLM = new Material();
        lights.YLM = new Material();
        lights.GLM = new Material();
        lights.RLM1 = new Material();
        lights.YLM1 = new Material();
        lights.GLM1 = new Material();
        return lights;
    }

    [Fact]
    public void LightsSwitchAfter14ScaledSeconds()
    {
        LightManagerScript lights = Lights();
        Engine.Frame();
        // After one frame the first set is red (R) and the second is green (G1); the red material
        // glows and the green one does not.
        Assert.True(lights.R && lights.G1 && !lights.G && !lights.R1);
        Assert.True(lights.RLM.IsKeywordEnabled("_EMISSION") && !lights.GLM.IsKeywordEnabled("_EMISSION"));
        // At time scale 0 the 1000 frames add no time, so the lights hold.
        Time.timeScale = 0;
        Engine.Frame(1000);
        Assert.True(lights.R && lights.G1);
        Time.timeScale = 1;
        // At scale 1 the switch lands on the 700th counted frame: the first frame plus 698 leave
        // it unchanged, and the next frame flips both sets.
        Engine.Frame(698);
        Assert.True(lights.R && lights.G1);
        Engine.Frame();
        Assert.True(!lights.R && lights.G && !lights.G1 && lights.R1);
        Assert.True(lights.GLM.IsKeywordEnabled("_EMISSION") && lights.RLM1.IsKeywordEnabled("_EMISSION"));
    }

    /// <summary>
    /// Frame(frames + 1) runs 1 frame, before the switch, or 701 frames, after it. CubeTrigger1
    /// ends the mission while R is on, and CubeTrigger2 ends it after the switch, when R1 is on.
    /// The other two rows stay silent.
    /// </summary>
    [Theory]
    [InlineData(0, false, "DO NOT cross the road on RED Light")]
    [InlineData(0, true, null)]
    [InlineData(700, false, null)]
    [InlineData(700, true, "DO NOT cross the road on RED Light")]
    public void CubeTriggersEndTheMissionOnlyOnTheirRedLight(int frames, bool second, string message)
    {
        Rig rig = Go();
        LightManagerScript lights = Lights();
        Engine.Frame(frames + 1);
        dynamic cube = second ? Rig.Make<CubeTrigger2>("Cube2") : Rig.Make<CubeTrigger1>("Cube1");
        cube.GM = rig.GameManager;
        cube.TrafficLight = lights.gameObject;
        Engine.Enter(rig.Car, cube.gameObject);
        Assert.Equal(message, rig.Message);
    }

    /// <summary>
    /// In the first phase Collition2 lets a bot pass, while Collition1 shows the mistake text and
    /// loads build index 1.
    /// </summary>
    [Fact]
    public void CollitionOnRedShowsTheMistakeAndLoadsIndex1()
    {
        LightManagerScript lights = Lights();
        Engine.Frame();
        Collition2 green = Rig.Make<Collition2>("Collition2");
        Collition1 red = Rig.Make<Collition1>("Collition1");
        green.TrafficLight = red.TrafficLight = lights.gameObject;
        green.MistakeText = red.MistakeText = new GameObject("MistakeText");
        // MistakeText is shared by both triggers and starts hidden, so its state shows which
        // trigger acted.
        red.MistakeText.SetActive(false);
        Engine.Enter(Body("Bot"), green.gameObject);
        Assert.False(red.MistakeText.activeSelf);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Engine.Enter(Body("Bot"), red.gameObject);
        Assert.True(red.MistakeText.activeSelf);
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// A bot car wired as the scene wires one, with its triggers, end cubes and wheels.
    /// </summary>
    static dynamic Bot(bool one)
    {
        dynamic bot = one ? Rig.Make<SimpleCarBotScript1>("Bot", "Bot") : Rig.Make<SimpleCarBotScript>("Bot", "Bot");
        GameObject body = bot.gameObject;
        // The bot is its own TocusBot and gets its own rigidbody.
        bot.TocusBot = body;
        bot.rb = body.AddComponent<Rigidbody>();
        bot.CubeEndTrigger = Rig.Make<EndScript>("CubeEnd").gameObject;
        bot.CubeEndTrigger1 = Rig.Make<EndScript>("CubeEnd1").gameObject;
        bot.LeftTrigger = Rig.Make<LeftTriggerScr>("Left").gameObject;
        bot.RightTrigger = Rig.Make<RightTriggerScr>("Right").gameObject;
        bot.ForwardTrigger = Rig.Make<ForwardTrigger>("Forward").gameObject;
        bot.ForwardCarTrigger = Rig.Make<ForwardCarTrigger>("ForwardCar").gameObject;
        // Rig.Wheel returns the collider and passes out the wheel's transform, so the collider and
        // transform fields are filled in pairs.
        bot.frontDriverW = Rig.Wheel("FrontDriver", out Transform frontDriver);
        bot.frontPassengerW = Rig.Wheel("FrontPassenger", out Transform frontPassenger);
        bot.rearDriverW = Rig.Wheel("RearDriver", out Transform rearDriver);
        bot.rearPassengerW = Rig.Wheel("RearPassenger", out Transform rearPassenger);
        bot.frontDriverT = frontDriver;
        bot.frontPassengerT = frontPassenger;
        bot.rearDriverT = rearDriver;
        bot.rearPassengerT = rearPassenger;
        Engine.Frame();
        return bot;
    }

    /// <summary>
    /// Both bots hold a speed of 5. At 4.9 the front wheels get +5000 torque, and at 5 they get
    /// -5000.
    /// </summary>
    [Theory]
    [InlineData(false, 4.9f, 5000)]
    [InlineData(false, 5f, -5000)]
    [InlineData(true, 4.9f, 5000)]
    [InlineData(true, 5f, -5000)]
    public void BotsHoldTheirSpeed(bool one, float speed, float torque)
    {
        dynamic bot = Bot(one);
        bot.rb.velocity = new Vector3(speed, 0, 0);
        Engine.Frame();
        Assert.Equal(torque, (float)bot.frontDriverW.motorTorque);
        Assert.Equal(torque, (float)bot.frontPassengerW.motorTorque);
    }

    /// <summary>
    /// A pedestrian in the forward trigger, or the player in the forward-car trigger, sets Obstical
    /// and puts a brake torque of 1000000 on all four wheels. When it leaves, Obstical clears and
    /// the brake torque drops to 0.
    /// </summary>
    [Theory]
    [InlineData(false, "Pedestrian", "ForwardTrigger")]
    [InlineData(false, "Player", "ForwardCarTrigger")]
    [InlineData(true, "Pedestrian", "ForwardTrigger")]
    [InlineData(true, "Player", "ForwardCarTrigger")]
    public void BotsBrakeWhileSomethingIsAhead(bool one, string tag, string trigger)
    {
        dynamic bot = Bot(one);
        GameObject ahead = trigger == "ForwardTrigger" ? bot.ForwardTrigger : bot.ForwardCarTrigger;
        GameObject other = Body(tag);
        WheelCollider[] wheels = Wheels(bot);
        Engine.Enter(other, ahead);
        Engine.Frame();
        Assert.True(bot.Obstical);
        Assert.All(wheels, wheel => Assert.Equal(1000000, wheel.brakeTorque));
        Engine.Exit(other, ahead);
        Engine.Frame();
        Assert.False(bot.Obstical);
        Assert.All(wheels, wheel => Assert.Equal(0, wheel.brakeTorque));
    }

    /// <summary>
    /// An obstical on the left steers the front driver wheel to 1, and one on the right steers the
    /// front passenger wheel to -1. The other bot script brakes fully once StopCar is set.
    /// </summary>
    [Fact]
    public void BotSteersAwayFromObsticalsAndStopCarHoldsTheOtherBot()
    {
        dynamic bot = Bot(false);
        GameObject obstical = Body("Obstical");
        Engine.Enter(obstical, bot.LeftTrigger);
        Engine.Frame();
        Assert.Equal(1, (float)bot.frontDriverW.steerAngle);
        // The obstical leaves the left trigger before entering the right one, so only one side
        // trigger holds it at a time.
        Engine.Exit(obstical, bot.LeftTrigger);
        Engine.Enter(obstical, bot.RightTrigger);
        Engine.Frame();
        Assert.Equal(-1, (float)bot.frontPassengerW.steerAngle);

        dynamic held = Bot(true);
        WheelCollider[] wheels = Wheels(held);
        held.StopCar = true;
        Engine.Frame();
        Assert.True(held.Obstical);
        Assert.All(wheels, wheel => Assert.Equal(1000000, wheel.brakeTorque));
    }

    /// <summary>
    /// A wall collision, a height below 0 (y = -1) or entering the end cube each puts the bot back
    /// at (-73.2, 0.5, -2.5), turned 90 degrees in yaw and at rest.
    /// </summary>
    [Theory]
    [InlineData("collision")]
    [InlineData("fall")]
    [InlineData("end")]
    public void BotGoesBackToItsLaneAtRest(string how)
    {
        dynamic bot = Bot(false);
        GameObject body = bot.gameObject;
        body.transform.position = new Vector3(10, how == "fall" ? -1 : 0.5f, 10);
        bot.rb.velocity = new Vector3(4, 0, 0);
        if (how == "collision")
        {
            Engine.Collide(body, Body("Wall"));
        }
        if (how == "end")
        {
            Engine.Enter(body, bot.CubeEndTrigger);
        }
        Engine.Frame();
        Assert.Equal(new Vector3(-73.2f, 0.5f, -2.5f), body.transform.position);
        Assert.Equal(Quaternion.Euler(0, 90, 0), body.transform.rotation);
        Assert.Equal(0, bot.rb.velocity.magnitude);
    }

    /// <summary>
    /// On a collision, SimpleCarBotScript1 is moved to a place picked by BotSpeed: 5 gives (52.85,
    /// 0.5, 2.63) and 8 gives (-111, 0.5, 57.5). No frame runs after the contact, so the move
    /// happens within the collision itself.
    /// </summary>
    [Theory]
    [InlineData(5f, 52.85f, 2.63f)]
    [InlineData(8f, -111f, 57.5f)]
    public void OtherBotGoesToItsSpawnFromTheFirstCollision(float speed, float x, float z)
    {
        dynamic bot = Bot(true);
        bot.BotSpeed = speed;
        GameObject body = bot.gameObject;
        body.transform.position = new Vector3(10, 0.5f, 10);
        Engine.Collide(body, Body("Wall"));
        Assert.Equal(new Vector3(x, 0.5f, z), body.transform.position);
        Assert.Equal(0, bot.rb.velocity.magnitude);
    }

    /// <summary>
    /// The four waypoints sit 10 apart on x, so destination.x / 10 gives the index of the current
    /// goal. The agent starts disabled and is on after the first frame. Each time the person is
    /// placed on its goal, the next goal must be a neighbour of that waypoint.
    /// </summary>
    [Fact]
    public void PedestrianWalksToTheNextWaypointAndWrapsAfterTheFourth()
    {
        GameObject waypoints = new GameObject("Waypoints");
        for (int n = 0; n < 4; n++)
        {
            GameObject waypoint = new GameObject("Waypoint" + n);
            waypoint.transform.position = new Vector3(10 * n, 0, 0);
            waypoint.transform.SetParent(waypoints.transform);
        }
        GameObject person = new GameObject("Person");
        NavMeshAgent agent = person.AddComponent<NavMeshAgent>();
        agent.enabled = false;
        person.AddComponent<PersonNavigScript>().parentWaypoints = waypoints.transform;
        // Seeding Random makes the waypoint choices the same on every run, so whether the 200
        // steps include a wrap is fixed.
        Random.InitState(7);
        Engine.Frame();
        Assert.True(agent.enabled);
        int index = 1;
        bool wrapped = false;
        for (int step = 0; step < 200; step++)
        {
            Assert.Equal(new Vector3(10 * index, 0, 0), agent.destination);
            person.transform.position = agent.destination;
            Engine.Frame();
            int next = (int)(agent.destination.x / 10);
            // From 0 only 1 is allowed; from any other index, either the next one modulo 4 or the
            // one before. For example, from 3 the next goal is 0, which counts as the wrap, or 2.
            Assert.True(index == 0 ? next == 1 : next == (index + 1) % 4 || next == index - 1);
            wrapped |= index == 3 && next == 0;
            index = next;
        }
        Assert.True(wrapped);
    }
}
