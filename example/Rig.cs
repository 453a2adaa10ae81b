using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The objects that every mission scene holds, built from the real scripts and wired as the scene
/// wires them: the game manager and the player's car. Art is a blank placeholder: plain objects and
/// materials with no texture.
/// </summary>
public class Rig
{
    public GameObject GameManager;
    public GameManagerScript GM;
    public GameObject Car;
    public SimpleCarController Controller;
    public RouteScript Route;
    public GameObject TocusTrigger;
    public GameObject Warning;

    public Rig()
    {
        GM = new GameObject("GameManager").AddComponent<GameManagerScript>();
        GameManager = GM.gameObject;
        GM.MistakeMessage = new GameObject("MistakeMessage");
        GM.MistakeMessage.SetActive(false);
        GM.MistakeText = new GameObject("MistakeText");
        GM.MistakeText.AddComponent<Text>();
        GM.NextMissionButton = new GameObject("NextMissionButton");
        GM.NextMissionButton.SetActive(false);
        GM.GoMessage = new GameObject("GoMessage");
        GM.Info = new GameObject("Info");
        GM.InfoText = new GameObject("InfoText").AddComponent<Text>();
        GM.ButtonText = new GameObject("ButtonText").AddComponent<Text>();
        GM.WarningMessage = new GameObject("WarningMessage");
        GM.WarningMessage.AddComponent<Text>();
        GM.WarningMessage.AddComponent<WarningMessageScript>().WarningAnimation = GM.WarningMessage.AddComponent<Animation>();
        GM.WarningMessage.SetActive(false);
        GM.PauseMenu = new GameObject("PauseMenu");

        Controller = Make<SimpleCarController>("Car", "Player");
        Car = Controller.gameObject;
        GM.Tocus = Car;
        Controller.rb = Car.AddComponent<Rigidbody>();
        Controller.Tocus = Car;
        Controller.GameManager = GameManager;
        Controller.TocusTrigger = TocusTrigger = Make<TocusTiggerScript>("TocusTrigger").gameObject;
        Controller.Warning = Warning = new GameObject("Warning");
        Warning.AddComponent<Text>();
        Warning.AddComponent<WarningScript>().WarningAnimation = Warning.AddComponent<Animation>();
        Controller.LTS = new Material();
        Controller.RTS = new Material();
        Controller.LightLeft = Lamp("LightLeft");
        Controller.LightRight = Lamp("LightRight");
        Controller.LightCornerLeftFront = Lamp("LightCornerLeftFront");
        Controller.LightCornerRightFront = Lamp("LightCornerRightFront");
        Controller.LightCornerLeftRear = Lamp("LightCornerLeftRear");
        Controller.LightCornerRightRear = Lamp("LightCornerRightRear");
        Controller.frontDriverW = Wheel("FrontDriver", out Controller.frontDriverT);
        Controller.frontPassengerW = Wheel("FrontPassenger", out Controller.frontPassengerT);
        Controller.rearDriverW = Wheel("RearDriver", out Controller.rearDriverT);
        Controller.rearPassengerW = Wheel("RearPassenger", out Controller.rearPassengerT);

        Route = Car.AddComponent<RouteScript>();
        Route.GameManager = GameManager;
        Route.Arrow = new GameObject("Arrow").transform;
        TargetScript target = Make<TargetScript>("Target1");
        target.anim = target.gameObject.AddComponent<Animation>();
        target.Tocus = Car;
        Route.Target1 = target.gameObject;
        Route.TargetIn1 = Make<Target1Script>("TargetIn1").gameObject;
        Route.Tocus1 = Car;
    }

    /// <summary>
    /// The message that the mission's end shows.
    /// </summary>
    public string Message => GM.MistakeText.GetComponent<Text>().text;

    /// <summary>
    /// An object with a collider, so that it can enter or hold triggers, and the component T.
    /// </summary>
    public static T Make<T>(string name, string tag = "Untagged") where T : Component, new()
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.AddComponent<BoxCollider>();
        return o.AddComponent<T>();
    }

    static GameObject Lamp(string name)
    {
        GameObject lamp = new GameObject(name);
        lamp.AddComponent<Light>();
        return lamp;
    }

    /// <summary>
    /// A wheel collider and the separate wheel transform that follows its pose.
    /// </summary>
    public static WheelCollider Wheel(string name, out Transform wheel)
    {
        wheel = new GameObject(name + "Wheel").transform;
        return new GameObject(name + "Collider").AddComponent<WheelCollider>();
    }
}
