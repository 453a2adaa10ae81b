/*
 * Checks the menu and the game manager's flow: start, pause, scene loading, quitting, the end
 * screen, the end triggers, info pop-ups and route arrows. Most tests take a Rig from Go and
 * attach one trigger script with Wire. They then send trigger entries or exits from the car or
 * from another body. Scene loads are read back through the stub's active build index, and quitting
 * through Application.quitting.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The menu, the game manager's start, pause, end and pop-ups, warnings and the end triggers.
/// </summary>
public class GameTests : SceneTest
{
    [Fact]
    public void MenuShowsItselfLoadsTheLevelsAndQuits()
    {
        MenuScript menu = new GameObject("Menu").AddComponent<MenuScript>();
        menu.Menu = new GameObject("MenuPanel");
        menu.Starter = new GameObject("Starter");
        menu.Settings = new GameObject("Settings");
        // One frame runs the menu's Start, which shows the main panel and hides the starter and
        // settings panels.
        Engine.Frame();
        Assert.True(menu.Menu.activeSelf);
        Assert.False(menu.Starter.activeSelf);
        Assert.False(menu.Settings.activeSelf);
        // Level01 loads build index 2, Level02 loads 3 and the intro's NextScene loads 1. The test
        // keeps its own references, so they still work after each load empties the object list.
        menu.Level01();
        Assert.Equal(2, SceneManager.GetActiveScene().buildIndex);
        menu.Level02();
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        new GameObject("Intro").AddComponent<IntroScript>().NextScene();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        bool quit = false;
        // Quit raises Application.quitting in this stub, so the handler records the call.
        Application.quitting += () => quit = true;
        menu.Quit();
        Assert.True(quit);
    }

    [Fact]
    public void MissionStartsFrozenUntilGoEscapeTogglesThePauseAndButtonsLoadAndQuit()
    {
        // A bare Rig whose first frame leaves time frozen at 0, with the Go message shown and the
        // info and pause panels hidden until GoMethod.
        Rig rig = new Rig();
        Engine.Frame();
        Assert.Equal(0, Time.timeScale);
        Assert.True(rig.GM.GoMessage.activeSelf);
        Assert.False(rig.GM.Info.activeSelf);
        Assert.False(rig.GM.PauseMenu.activeSelf);
        rig.GM.GoMethod();
        Assert.Equal(1, Time.timeScale);
        // Each Escape tap toggles the pause menu together with timeScale 0 or 1.
        Tap(KeyCode.Escape);
        Assert.True(rig.GM.PauseMenu.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Tap(KeyCode.Escape);
        Assert.False(rig.GM.PauseMenu.activeSelf);
        Assert.Equal(1, Time.timeScale);
        // Loading index 5 first makes RepeatMethod's reload of the active scene visible as 5.
        // NextMission then loads 1.
        SceneManager.LoadScene(5);
        rig.GM.RepeatMethod();
        Assert.Equal(5, SceneManager.GetActiveScene().buildIndex);
        rig.GM.NextMission();
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        bool quit = false;
        Application.quitting += () => quit = true;
        rig.GM.QuitGame();
        Assert.True(quit);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void EndShowsTheMessageBrakesTheCarAndOffersTheNextMissionOnlyWhenSet(bool next)
    {
        Rig rig = Go();
        rig.GM.Next = next;
        // The end trigger shows the message, sets a brake of 100000 on every wheel and slows time
        // to 0.5. The next-mission button follows GM.Next.
        Engine.Enter(rig.Car, Wire<End03Script>(rig).gameObject);
        Assert.True(rig.GM.MistakeMessage.activeSelf);
        Assert.Equal("That is end, try more", rig.Message);
        Assert.All(Wheels(rig.Controller), wheel => Assert.Equal(100000, wheel.brakeTorque));
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal(next, rig.GM.NextMissionButton.activeSelf);
    }

    [Theory]
    [InlineData(typeof(_TryOneMore), "Try one more time")]
    [InlineData(typeof(PedestrianTrigger), "During crossing the road you have too pass pedestrians first")]
    [InlineData(typeof(CentralTriggerNotGoToRightScropt), "You have to turn to the right")]
    [InlineData(typeof(NotoLeftScr), "You should turn to the right")]
    [InlineData(typeof(WrongDirectionScr), "You went in the wrong direction")]
    [InlineData(typeof(BigTriggerScript), "You cannot cross the solid line")]
    public void EndTriggersEndTheMissionOnlyForThePlayer(Type type, string message)
    {
        Rig rig = Go();
        GameObject trigger = Wire(rig, type).gameObject;
        // A body other than the car enters first and must leave the mission running; only the
        // car's entry ends it with the message.
        Engine.Enter(Body("Bot"), trigger);
        Assert.False(rig.GM.End);
        Engine.Enter(rig.Car, trigger);
        Assert.Equal(message, rig.Message);
    }

    [Fact]
    public void InfoPopUpsShowTheirTextsAndFreezeTimeUntilGo()
    {
        Rig rig = Go();
        // The pop-up freezes time at 0 until GoMethod resumes it at 1. The second pop-up uses
        // "Continue" on its button instead of "Ok".
        Engine.Enter(rig.Car, Wire<Info04>(rig).gameObject);
        Assert.StartsWith("If the oncoming crossing is difficult", rig.GM.InfoText.text);
        Assert.Equal("Ok", rig.GM.ButtonText.text);
        Assert.True(rig.GM.Info.activeSelf);
        Assert.Equal(0, Time.timeScale);
        rig.GM.GoMethod();
        Assert.Equal(1, Time.timeScale);
        Engine.Enter(rig.Car, Wire<InfoMes2Part>(rig).gameObject);
        Assert.StartsWith("REVERSE MOVEMENT.", rig.GM.InfoText.text);
        Assert.Equal("Continue", rig.GM.ButtonText.text);
    }

    [Fact]
    public void ChangeLineWarnsAndTheRouteTriggersTurnTheArrowUntilLeft()
    {
        Rig rig = Go();
        Transform arrow = rig.Route.Arrow;
        GameObject changeLine = Wire<ChangeLineScr>(rig).gameObject;
        // The change-line trigger reacts to a bot, not the car. It shows the warning and turns the
        // arrow to 135° about z.
        Engine.Enter(Body("Bot"), changeLine);
        Assert.True(rig.GM.WarningMessage.activeSelf);
        Assert.Equal("Change Line", rig.GM.WarningMessage.GetComponent<Text>().text);
        Assert.True(rig.GM.WarningMessage.GetComponent<Animation>().isPlaying);
        Assert.Equal(Quaternion.Euler(0, 0, 135), arrow.rotation);
        // The exit comes from a new Bot body, not the one that entered, and still resets the arrow
        // to Euler(0, 0, 0).
        Engine.Exit(Body("Bot"), changeLine);
        Assert.Equal(Quaternion.Euler(0, 0, 0), arrow.rotation);
        // EndAnim hides the warning message again.
        rig.GM.WarningMessage.GetComponent<WarningMessageScript>().EndAnim();
        Assert.False(rig.GM.WarningMessage.activeSelf);

        GameObject route1 = Wire<Route1Script>(rig).gameObject;
        // Route1 points the arrow to 90° and Route2 to -90°, and leaving either one resets it.
        Engine.Enter(rig.Car, route1);
        Assert.Equal(Quaternion.Euler(0, 0, 90), arrow.rotation);
        Engine.Exit(rig.Car, route1);
        Assert.Equal(Quaternion.Euler(0, 0, 0), arrow.rotation);
        GameObject route2 = Wire<Route2Script>(rig).gameObject;
        Engine.Enter(rig.Car, route2);
        Assert.Equal(Quaternion.Euler(0, 0, -90), arrow.rotation);
        Engine.Exit(rig.Car, route2);
        Assert.Equal(Quaternion.Euler(0, 0, 0), arrow.rotation);
    }
}
