using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts in a fresh scene at normal speed, unpaused, with no key held.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        foreach (KeyCode key in Enum.GetValues<KeyCode>())
        {
            Input.Release(key);
        }
        SceneManager.LoadScene(0);
        Engine.Frame();
        Time.timeScale = 1;
        GameManagerScript.ISPause = false;
    }

    /// <summary>
    /// The rig after its first frame, with Go clicked.
    /// </summary>
    protected static Rig Go()
    {
        Rig rig = new Rig();
        Engine.Frame();
        rig.GM.GoMethod();
        return rig;
    }

    /// <summary>
    /// Presses the key for one frame.
    /// </summary>
    protected static void Tap(KeyCode key)
    {
        Input.Press(key);
        Engine.Frame();
        Input.Release(key);
    }

    /// <summary>
    /// Taps Q for each 'Q' and E for each 'E', switching the left and the right signal.
    /// </summary>
    protected static void Signal(string keys)
    {
        foreach (char key in keys)
        {
            Tap(key == 'Q' ? KeyCode.Q : KeyCode.E);
        }
    }

    /// <summary>
    /// The four wheels of the player's car or of a bot.
    /// </summary>
    protected static WheelCollider[] Wheels(dynamic car)
    {
        return new WheelCollider[] { car.frontDriverW, car.frontPassengerW, car.rearDriverW, car.rearPassengerW };
    }

    /// <summary>
    /// An object with a collider and the tag.
    /// </summary>
    protected static GameObject Body(string tag)
    {
        return Rig.Make<Rigidbody>(tag, tag).gameObject;
    }

    /// <summary>
    /// A trigger of the script, wired as a scene would: its game manager field to the game manager,
    /// Tocus to the car, any other object field to a plain object.
    /// </summary>
    protected static Component Wire(Rig rig, Type type)
    {
        MethodInfo make = typeof(Rig).GetMethod(nameof(Rig.Make)).MakeGenericMethod(type);
        Component script = (Component)make.Invoke(null, new object[] { type.Name, "Untagged" });
        foreach (FieldInfo field in type.GetFields())
        {
            if (field.FieldType == typeof(GameObject))
            {
                bool manager = field.Name is "GM" or "GameManager" or "GameM";
                field.SetValue(script, manager ? rig.GameManager : field.Name == "Tocus" ? rig.Car : new GameObject(field.Name));
            }
        }
        return script;
    }

    protected static T Wire<T>(Rig rig) where T : Component
    {
        return (T)Wire(rig, typeof(T));
    }
}
