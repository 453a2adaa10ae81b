/*
 * Drives the mission scripts with scripted contacts, key taps and frames, then checks the
 * messages, objects and car placement they produce. Each test starts from Go, which gives a rig
 * whose game manager is already running. It then builds the scripts under test with Wire, which
 * points their manager fields at the rig's game manager and their other object fields at fresh
 * objects. Engine.Enter, Exit, Stay and Collide stand in for physics contacts, and Engine.Frame
 * runs updates, so the order of these calls is the order of events the scripts see. Overtake
 * builds the overtake setup that several tests share.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The missions: parking in the target, the crossroad run and the overtake run.
/// </summary>
public class MissionTests : SceneTest
{
    /// <summary>
    /// The car leaves the outer target and then stays in the inner one. At speed 0 this completes
    /// the mission; at 0.5 nothing ends. In both rows the target's animation, which is running
    /// after the first frame, has stopped within three frames.
    /// </summary>
    [Theory]
    [InlineData(0f, "Mission completed!")]
    [InlineData(0.5f, null)]
    public void StoppingInTheInnerTargetAfterLeavingTheOuterCompletesParking(float speed, string message)
    {
        Rig rig = Go();
        Animation animation = rig.Route.Target1.GetComponent<Animation>();
        Engine.Frame();
        Assert.True(animation.isPlaying);
        Engine.Enter(rig.Car, rig.Route.Target1);
        Engine.Exit(rig.Car, rig.Route.Target1);
        Engine.Stay(rig.Car, rig.Route.TargetIn1);
        rig.Controller.rb.velocity = new Vector3(speed, 0, 0);
        Engine.Frame(3);
        Assert.False(animation.isPlaying);
        Assert.Equal(message, rig.Message);
        // The next-mission button is shown exactly when a completion message was set, so the
        // expected flag follows the message column.
        Assert.Equal(message != null, rig.GM.NextMissionButton.activeSelf);
    }

    /// <summary>
    /// Takes the crossroad manager through its stages in order: left, then right, then forward,
    /// then the finish. Each stage is reached by entering the trigger of the next one, and each new
    /// stage needs GoMethod before the test goes on.
    /// </summary>
    [Fact]
    public void CrossroadRunsTheLeftRightAndForwardStagesToTheFinish()
    {
        Rig rig = Go();
        GMCrossXScr cross = Wire<GMCrossXScr>(rig);
        // Reach is local and uses dynamic because the stage triggers share a GMCrossX field but no
        // common type. Wire leaves that field on a plain object, so it is pointed at the crossroad
        // manager before the car enters.
        void Reach<T>() where T : Component
        {
            dynamic trigger = Wire<T>(rig);
            trigger.GMCrossX = cross.gameObject;
            Engine.Enter(rig.Car, trigger.gameObject);
        }
        Transform arrow = rig.Route.Arrow;
        // The car is put off the route so the check below shows the manager's first frame moving
        // it to the start at (2.5, 0.5, -32.2).
        rig.Car.transform.position = new Vector3(9, 9, 9);
        Engine.Frame();
        Assert.Equal("You should turn to the LEFT and keep other traffic rules", rig.GM.InfoText.text);
        // The first stage's info pauses the game by setting the time scale to 0.
        Assert.Equal(0, Time.timeScale);
        // In the left stage, the first bot, the right and forward walls and the first central
        // trigger are on, while the left wall is off.
        Assert.True(cross.TocusBot1.activeSelf && cross.WallRight.activeSelf && cross.WallForward.activeSelf && cross.CentralTrigger1.activeSelf);
        Assert.False(cross.TocusBot2.activeSelf || cross.TocusBot3.activeSelf || cross.TocusBot4.activeSelf || cross.WAllLeft.activeSelf);
        // The arrow is turned 90 degrees about z for left, -90 for right and 0 for forward.
        Assert.Equal(Quaternion.Euler(0, 0, 90), arrow.rotation);
        Assert.Equal(new Vector3(2.5f, 0.5f, -32.2f), rig.Car.transform.position);
        rig.GM.GoMethod();
        // The left signal is switched on before the left-corner check is entered, so that check
        // does not end the mission, as the corner-check rows show.
        Signal("Q");
        Engine.Enter(rig.Car, Wire<ToLeftCornerLightCheck>(rig).gameObject);
        Reach<RightCornerScr>();
        Assert.Equal("You should turn to the RIGHT and keep other traffic rules", rig.GM.InfoText.text);
        Assert.Equal(Quaternion.Euler(0, 0, -90), arrow.rotation);
        // Moving to the right stage swaps the walls: the right wall, the first bot and the first
        // central trigger go off, and the left wall and the second central trigger come on.
        Assert.False(cross.WallRight.activeSelf || cross.TocusBot1.activeSelf || cross.CentralTrigger1.activeSelf);
        Assert.True(cross.WAllLeft.activeSelf && cross.CentralTrigger2.activeSelf);
        rig.GM.GoMethod();
        // Q then E re-set the signals for the right-corner check entered next; the corner-check
        // rows show that E alone passes that check.
        Signal("QE");
        Engine.Enter(rig.Car, Wire<ToRightCornerLightCheck>(rig).gameObject);
        Reach<ForwardCorderPassing>();
        Assert.Equal("You should move FORWARD and keep other traffic rules", rig.GM.InfoText.text);
        Assert.Equal(Quaternion.Euler(0, 0, 0), arrow.rotation);
        Assert.False(cross.WallForward.activeSelf || cross.CentralTrigger2.activeSelf);
        Assert.True(cross.WallRight.activeSelf && cross.CentralTrigger3.activeSelf);
        // The forward stage has not ended the mission; the finish trigger then completes it.
        Assert.False(rig.GM.End);
        rig.GM.GoMethod();
        Reach<FinishCrossXScr>();
        Assert.Equal("Mission Completed!", rig.Message);
    }

    /// <summary>
    /// Each row sets signals on a fresh rig, optionally holds S, then enters one corner check. The
    /// left check fails with no signal and with Q plus E, and needs Q. The right check fails with Q
    /// and passes with E alone. Holding S fails either check with the backwards message, even with
    /// the right signal on.
    /// </summary>
    [Theory]
    [InlineData(typeof(ToLeftCornerLightCheck), "", false, "You have to turn left corner lights on")]
    [InlineData(typeof(ToLeftCornerLightCheck), "QE", false, "You have to turn left corner lights on")]
    [InlineData(typeof(ToLeftCornerLightCheck), "Q", true, "You are not allowed to drive backwards at a crossroads")]
    [InlineData(typeof(ToRightCornerLightCheck), "Q", false, "You have to turn right corner lights on")]
    [InlineData(typeof(ToRightCornerLightCheck), "E", true, "You are not allowed to drive backwards at a crossroads")]
    [InlineData(typeof(ToRightCornerLightCheck), "E", false, null)]
    public void CornerChecksWantTheirSignalAloneAndNoReversing(Type type, string signals, bool reversing, string message)
    {
        Rig rig = Go();
        Signal(signals);
        if (reversing)
        {
            // S is held rather than tapped, so it is still down when the check runs. The SceneTest
            // constructor releases every key for the next test.
            Input.Press(KeyCode.S);
        }
        Engine.Enter(rig.Car, Wire(rig, type).gameObject);
        Assert.Equal(message, rig.Message);
    }

    /// <summary>
    /// The central row sends the car and then a bot into the central trigger. The big row sends the
    /// car through both big triggers at a set speed. Taken as metres per second, 11 is 39.6 km/h
    /// and 11.2 is 40.32 km/h, one on each side of the 40 in the message.
    /// </summary>
    [Theory]
    [InlineData("central", 0f, "You have to pass cars firts")]
    [InlineData("big", 11f, "Cars which speed is less than 40 are allowed to move only on extreme side of road")]
    [InlineData("big", 11.2f, null)]
    public void RulesEndWhenTheCarDoesNotGiveWayOrIsSlowOffTheExtremeSide(string where, float speed, string message)
    {
        Rig rig = Go();
        RuleScript rules = Wire<RuleScript>(rig);
        rules.centralTrigger = Rig.Make<centralTriggerScript>("CentralTrigger").gameObject;
        rules.OppositeDTrigger = Rig.Make<OppositeDScript>("OppositeD").gameObject;
        rules.SameDTrigger = Rig.Make<SameDScript>("SameD").gameObject;
        // Only BigTrigger1 goes through Wire, so its object fields are set as well; the other
        // triggers are made bare with their scripts.
        rules.BigTrigger1 = Wire<BigTrigger1Script>(rig).gameObject;
        rules.BigTrigger2 = Rig.Make<BigTrigger2Script>("BigTrigger2").gameObject;
        Engine.Frame();
        rig.Controller.rb.velocity = new Vector3(speed, 0, 0);
        if (where == "central")
        {
            Engine.Enter(rig.Car, rules.centralTrigger);
            Engine.Frame();
            // The car alone in the central trigger does not end the mission; the end comes when a
            // bot enters the trigger after the car.
            Assert.False(rig.GM.End);
            Engine.Enter(Body("Bot"), rules.centralTrigger);
        }
        else
        {
            Engine.Enter(rig.Car, rules.BigTrigger1);
            Engine.Enter(rig.Car, rules.BigTrigger2);
        }
        Engine.Frame();
        Assert.Equal(message, rig.Message);
    }

    /// <summary>
    /// While the car stays in the cube, the four triggers have their box colliders off, and
    /// entering one does not end the mission. After the car leaves, the colliders are on again and
    /// entering the first trigger ends the mission.
    /// </summary>
    [Fact]
    public void CentralCubeSwitchesItsTriggersOffWhileTheCarStaysInside()
    {
        Rig rig = Go();
        CubeCentralTrigger cube = Rig.Make<CubeCentralTrigger>("CubeCentral");
        GameObject[] triggers =
        {
            cube.Trigger1 = Wire<WrongDirectionScr>(rig).gameObject, cube.Trigger2 = Wire<NotoLeftScr>(rig).gameObject,
            cube.Trigger3 = Wire<WrongDirectionScr>(rig).gameObject, cube.Trigger4 = Wire<NotoLeftScr>(rig).gameObject,
        };
        Engine.Stay(rig.Car, cube.gameObject);
        Assert.All(triggers, trigger => Assert.False(trigger.GetComponent<BoxCollider>().enabled));
        Engine.Enter(rig.Car, triggers[0]);
        Assert.False(rig.GM.End);
        Engine.Exit(rig.Car, cube.gameObject);
        Assert.All(triggers, trigger => Assert.True(trigger.GetComponent<BoxCollider>().enabled));
        Engine.Enter(rig.Car, triggers[0]);
        Assert.Equal("You went in the wrong direction", rig.Message);
    }

    /// <summary>
    /// The overtake mission's manager with its big trigger and check cube, after its first frame.
    /// </summary>
    static InfoMessage03 Overtake(Rig rig)
    {
        // The check cube is one shared object, held by both the big trigger and the manager; the
        // tests read it through CheckFOROFFLightsCube.
        InfoMessage03 overtake = Wire<InfoMessage03>(rig);
        overtake.TocusTrigger = rig.TocusTrigger;
        BigTrigger1Script big = Wire<BigTrigger1Script>(rig);
        overtake.BigTrigger1 = big.gameObject;
        big.CheckOFFLightsTrigger = overtake.CheckFOROFFLightsCube = Wire<CheckForOFFlights>(rig).gameObject;
        // After this frame the sign and the check cube are hidden, as the first overtake test
        // asserts.
        Engine.Frame();
        return overtake;
    }

    /// <summary>
    /// Checks that 14 units per second is enough for the 50 km/h request (50.4 km/h if a unit is a
    /// metre). Entering the big trigger at x 3700 shows the check cube 100 further on in x. Leaving
    /// the trigger then moves the car to the reverse part.
    /// </summary>
    [Fact]
    public void OvertakeAsksFor50ThenSendsTheCarToTheReversePartOnce()
    {
        Rig rig = Go();
        InfoMessage03 overtake = Overtake(rig);
        Rigidbody body = rig.Controller.rb;
        Assert.False(overtake.Sign.activeSelf || overtake.CheckFOROFFLightsCube.activeSelf);
        Engine.Enter(rig.Car, overtake.gameObject);
        Assert.StartsWith("In this mission you have to accelerate car to 50 km / h", rig.GM.InfoText.text);
        rig.GM.GoMethod();
        body.velocity = new Vector3(14, 0, 0);
        Engine.Frame();
        rig.Car.transform.position = new Vector3(3700, 0, -9);
        Engine.Enter(rig.Car, overtake.BigTrigger1);
        Assert.True(overtake.CheckFOROFFLightsCube.activeSelf);
        Assert.Equal(new Vector3(3800, 0.51f, -9.2f), overtake.CheckFOROFFLightsCube.transform.position);
        body.velocity = new Vector3(5, 0, 0);
        Engine.Frame();
        // While the car is inside the big trigger, a frame at speed 5 leaves the car exactly where
        // it was placed.
        Assert.Equal(new Vector3(3700, 0, -9), rig.Car.transform.position);
        Engine.Exit(rig.Car, overtake.BigTrigger1);
        Engine.Frame();
        Assert.StartsWith("Allright, now reverse movement", rig.GM.InfoText.text);
        // Leaving the trigger puts the car at (3770, 0, -14), turned 90 degrees in yaw and at
        // rest.
        Assert.Equal(new Vector3(3770, 0, -14), rig.Car.transform.position);
        Assert.Equal(Quaternion.Euler(0, 90, 0), rig.Car.transform.rotation);
        Assert.Equal(0, body.velocity.magnitude);
        rig.GM.GoMethod();
        rig.Car.transform.position = new Vector3(0, 0.5f, 0);
        Engine.Frame();
        // After Go, moving the car to (0, 0.5, 0) holds through a frame, so the move to the
        // reverse part is not repeated.
        Assert.Equal(new Vector3(0, 0.5f, 0), rig.Car.transform.position);
    }

    /// <summary>
    /// SignTriggerN45 turns the sign to 135 degrees about x and SignTriggerN90 turns it to 90, with
    /// 90 about z in both. The sign's InfoMessage03 field is pointed at the overtake manager whose
    /// Sign is read.
    /// </summary>
    [Theory]
    [InlineData(typeof(SignTriggerN45), 135)]
    [InlineData(typeof(SignTriggerN90), 90)]
    public void SignTriggersShowTheSignTurned(Type type, float angle)
    {
        Rig rig = Go();
        InfoMessage03 overtake = Overtake(rig);
        dynamic sign = Wire(rig, type);
        sign.InfoMessage03 = overtake.gameObject;
        Engine.Enter(rig.Car, (GameObject)sign.gameObject);
        Assert.True(overtake.Sign.activeSelf);
        Assert.Equal(Quaternion.Euler(angle, 0, 90), overtake.Sign.transform.rotation);
    }

    /// <summary>
    /// With the left signal on, the check cube ends the mission and leaves no warning. With no
    /// signal on, it only writes the reminder to WarningMessage and nothing ends. The big trigger
    /// is entered first because it is what shows the cube.
    /// </summary>
    [Theory]
    [InlineData("Q", "You should turn off the corner lights when you are no going to cross the line or make turns", null)]
    [InlineData("", null, "Do not forget to turn off corner lights after the changing line")]
    public void CheckCubeEndsWithASignalOnAndOnlyRemindsWithNone(string signals, string message, string warning)
    {
        Rig rig = Go();
        InfoMessage03 overtake = Overtake(rig);
        Signal(signals);
        Engine.Enter(rig.Car, overtake.BigTrigger1);
        Engine.Enter(rig.Car, overtake.CheckFOROFFLightsCube);
        Assert.Equal(message, rig.Message);
        Assert.Equal(warning, rig.GM.WarningMessage.GetComponent<Text>().text);
    }

    [Fact]
    public void StartOvertakeShowsTheHiddenBotsWithItsInfo()
    {
        Rig rig = Go();
        StartOverTakeScript start = Wire<StartOverTakeScript>(rig);
        Engine.Frame();
        // The two bots stay hidden after the first frame until the car enters the start trigger.
        Assert.False(start.TocusBot1.activeSelf || start.TocusBot2.activeSelf);
        Engine.Enter(rig.Car, start.gameObject);
        Assert.True(start.TocusBot1.activeSelf && start.TocusBot2.activeSelf);
        Assert.StartsWith("So, In this part of mission you have to overtake the car", rig.GM.InfoText.text);
    }

    /// <summary>
    /// The final check passes only when the car has entered both the check cube and the done cube
    /// before it; either cube alone ends the mission with the failure message.
    /// </summary>
    [Theory]
    [InlineData(true, false, "Overtake was not done successfully")]
    [InlineData(false, true, "Overtake was not done successfully")]
    [InlineData(true, true, null)]
    public void OvertakeCheckWantsBothOvertakeTriggersEntered(bool started, bool done, string message)
    {
        Rig rig = Go();
        rig.Route.OvertakeCheckCube = Rig.Make<OverTakeTriggerScript>("OvertakeCheck").gameObject;
        rig.Route.OvertakeDoneCube = Rig.Make<OvertakeCheckScript>("OvertakeDone").gameObject;
        if (started)
        {
            Engine.Enter(rig.Car, rig.Route.OvertakeCheckCube);
        }
        if (done)
        {
            Engine.Enter(rig.Car, rig.Route.OvertakeDoneCube);
        }
        Engine.Enter(rig.Car, Wire<OvertakeCheckIFScript>(rig).gameObject);
        Assert.Equal(message, rig.Message);
    }

    /// <summary>
    /// Each step sets a new end message, so Message is read after each step to see that step's own
    /// result.
    /// </summary>
    [Fact]
    public void OvertakeMistakesEndTheMission()
    {
        Rig rig = Go();
        InfoMessage03 overtake = Overtake(rig);
        GameObject bot = Body("Bot");
        Engine.Collide(rig.Car, Wire<PassTheCarScript>(rig).gameObject);
        Assert.Equal("You should pass cars", rig.Message);
        CentralRoadScript road = Wire<CentralRoadScript>(rig);
        road.InfoMessage03 = overtake.gameObject;
        Engine.Enter(rig.Car, road.gameObject);
        Assert.Equal("You are not allowed to change line untill signs will show so", rig.Message);
        Engine.Enter(bot, Wire<NOChangeLScr>(rig).gameObject);
        Assert.Equal("You should change the line", rig.Message);
        GameObject sides = Wire<CentralSDTriggerScript>(rig).gameObject;
        Engine.Enter(rig.Car, sides);
        Engine.Frame();
        // The car alone in the side trigger changes nothing; the message stays the previous one
        // until a bot is in the trigger too.
        Assert.Equal("You should change the line", rig.Message);
        Engine.Enter(bot, sides);
        Engine.Frame();
        Assert.Equal("You have to pass the cars", rig.Message);
        // The bot leaves first. Then the car's Tocus trigger touches the opposite side and the
        // central body, which gives the opposite-direction message.
        Engine.Exit(bot, sides);
        Engine.Enter(rig.TocusTrigger, Body("OppositeSide"));
        Engine.Enter(rig.TocusTrigger, Body("Central"));
        Engine.Frame();
        Assert.Equal("Do not go on opposite direction road", rig.Message);
    }

    [Fact]
    public void FinishCompletesTheOvertakeWithTheNextMissionButton()
    {
        Rig rig = Go();
        FinishScr finish = Rig.Make<FinishScr>("Finish");
        finish.InfoMess = Overtake(rig).gameObject;
        // A bot, not the car, enters the finish here. That completes the overtake through the
        // manager that InfoMess points at.
        Engine.Enter(Body("Bot"), finish.gameObject);
        Assert.Equal("Mission completed!", rig.Message);
        Assert.True(rig.GM.NextMissionButton.activeSelf);
    }
}
