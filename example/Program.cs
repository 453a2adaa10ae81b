/*
 * Builds one crossroad mission from a Rig and the mission's own triggers, then runs a fixed script
 * of player actions and prints the final message. Three local helpers drive the stub engine.
 * ClickOk prints the open pop-up and presses its button through GoMethod. Switch holds a key for
 * exactly one frame. Drive puts the car on a trigger, sends OnTriggerEnter and runs a frame so
 * Update can react. The call order is the scenario: each Drive relies on the signal state left by
 * the Switch calls before it.
 */
using System;
using UnityEngine;

// Plays Unity's part for the crossroad mission: builds the scene's objects, then plays the player,
// who clicks Ok on each pop-up, switches the signals and drives into each trigger in turn.
Rig rig = new Rig();
GMCrossXScr cross = new GameObject("GMCrossX").AddComponent<GMCrossXScr>();
cross.GM = rig.GameManager;
cross.Tocus = rig.Car;
cross.CentralTrigger1 = new GameObject("CentralTrigger1");
cross.CentralTrigger2 = new GameObject("CentralTrigger2");
cross.CentralTrigger3 = new GameObject("CentralTrigger3");
cross.WallRight = new GameObject("WallRight");
cross.WAllLeft = new GameObject("WallLeft");
cross.WallForward = new GameObject("WallForward");
cross.TocusBot1 = new GameObject("TocusBot1");
cross.TocusBot2 = new GameObject("TocusBot2");
cross.TocusBot3 = new GameObject("TocusBot3");
cross.TocusBot4 = new GameObject("TocusBot4");
// Every trigger stands at y 0.5. The two light checks sit 12 to each side of the centre, the
// corner triggers 30 out, and the finish at (2.5, 0.5, 30).
ToLeftCornerLightCheck leftCheck = Trigger<ToLeftCornerLightCheck>("ToLeftCornerLight", -12, 0);
leftCheck.Tocus = rig.Car;
RightCornerScr rightCorner = Trigger<RightCornerScr>("RightCorner", -30, 0);
rightCorner.GMCrossX = cross.gameObject;
ToRightCornerLightCheck rightCheck = Trigger<ToRightCornerLightCheck>("ToRightCornerLight", 12, 0);
rightCheck.Tocus = rig.Car;
ForwardCorderPassing forward = Trigger<ForwardCorderPassing>("ForwardCorner", 30, 0);
forward.GMCrossX = cross.gameObject;
FinishCrossXScr finish = Trigger<FinishCrossXScr>("Finish", 2.5f, 30);
finish.GMCrossX = cross.gameObject;

// This frame gives Start to every script built above before the player does anything.
Engine.Frame();
ClickOk();
// Q and E toggle their signal, so each key is pressed once to switch it on and once more to switch
// it off.
Switch(KeyCode.Q);
Drive(leftCheck.gameObject);
Drive(rightCorner.gameObject);
ClickOk();
Switch(KeyCode.Q);
Switch(KeyCode.E);
Drive(rightCheck.gameObject);
Drive(forward.gameObject);
ClickOk();
Switch(KeyCode.E);
Drive(finish.gameObject);
Console.WriteLine(rig.Message);

T Trigger<T>(string name, float x, float z) where T : Component, new()
{
    // Rig.Make adds a BoxCollider, without which Engine.Touch sends no trigger message to or from
    // this object.
    T trigger = Rig.Make<T>(name);
    trigger.transform.position = new Vector3(x, 0.5f, z);
    return trigger;
}

void ClickOk()
{
    Console.WriteLine($"{rig.GM.InfoText.text} [{rig.GM.ButtonText.text}]");
    rig.GM.GoMethod();
}

void Switch(KeyCode key)
{
    // Press puts the key in Input.pressed. The frame then copies it to Input.down, so GetKeyDown
    // is true for that one frame only. Release comes after the frame, so GetKey is false from then
    // on.
    Input.Press(key);
    Engine.Frame();
    Input.Release(key);
}

void Drive(GameObject trigger)
{
    // Engine.Enter moves nothing, so the car is placed on the trigger first for any script that
    // reads its position.
    rig.Car.transform.position = trigger.transform.position;
    Engine.Enter(rig.Car, trigger);
    Engine.Frame();
}
