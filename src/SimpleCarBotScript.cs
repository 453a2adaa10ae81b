/*
 * Drives an AI bot car with wheel colliders and sends it back to a respawn pose whenever it
 * collides, falls or reaches an end trigger. On each physics step it sets brake and motor torque
 * from the forward triggers, steers from the side triggers, picks the respawn pose by ID, checks
 * the end triggers, then copies wheel collider poses to the wheel meshes. ID values 0 and 1 select
 * the two fixed lanes.
 */
using UnityEngine;
using UnityEngine.AI;

public class SimpleCarBotScript : MonoBehaviour
{
    public Rigidbody rb;
    private float V;
    public GameObject TocusBot;
    public GameObject CubeEndTrigger, CubeEndTrigger1;
    public GameObject RightCornerTrigger;
    float TwoPointsAngle;
    float D;
    public bool Obstical;

    Vector3 TocusBotVec,TocusBot0,TocusBot1;
    Quaternion TocusBotQua,TocusBotQua0,TocusBotQua1;
    /// <summary>
    /// Selects the respawn pose in Route, either 0 or 1. Any other value leaves TocusBotVec and
    /// TocusBotQua at their default values.
    /// </summary>
    public int ID;

    // Start is called before the first frame update
    void Start()
    {
        V = rb.velocity.magnitude;
        TocusBot1 = new Vector3(102.7f, 0.5f, 2.7f);
        TocusBot0 = new Vector3(-73.2f, 0.5f, -2.5f);
        TocusBotQua1 = Quaternion.Euler(0, -90, 0);
        TocusBotQua0 = Quaternion.Euler(0, 90, 0);
    }

    public int FluctuatingAngle = 1;
    public float BotSpeed = 5.0f;

    public GameObject LeftTrigger, RightTrigger, ForwardTrigger, ForwardCarTrigger;
    public WheelCollider frontDriverW, frontPassengerW;
    public WheelCollider rearDriverW, rearPassengerW;
    public Transform frontDriverT, frontPassengerT;
    public Transform rearDriverT, rearPassengerT;
    public float maxSteerAngle = 30;
    public float motorForce = 5000;
    public float motorFx = 1;

    void FixedUpdate()
    {

        Accelerate();
        DirectionalMove();
        // Route runs after Accelerate, so on the very first step a fall reset in Accelerate would
        // use the default pose, not the lane pose.
        Route();
        EndOfRoad();
        UpdateWheelPoses();
    }

    /// <summary>
    /// Any collision, whatever it hits, teleports the bot back to its lane's respawn pose.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        {
            TocusBot.transform.position = TocusBotVec;
            TocusBot.transform.rotation = TocusBotQua;
            GetComponent<Rigidbody>().Sleep();
            GetComponent<Rigidbody>().WakeUp();
        }
    }

    void EndOfRoad()
    {
        if (CubeEndTrigger.GetComponent<EndScript>().end == true)
        {
            GetComponent<Rigidbody>().Sleep();
            GetComponent<Rigidbody>().WakeUp();
            TocusBot.transform.position = TocusBotVec;
            TocusBot.transform.rotation = TocusBotQua;
        }
        // This second end trigger teleports the bot without the Sleep and WakeUp pair used for the
        // first.
        if (CubeEndTrigger1.GetComponent<EndScript>().end == true)
        {
            TocusBot.transform.position = TocusBotVec;
            TocusBot.transform.rotation = TocusBotQua;
        }
    }

    void Route()
    {
        switch (ID)
        {
            case (0):
                {
                    TocusBotVec = TocusBot0;
                    TocusBotQua = TocusBotQua0;
                }
                break;
            case (1):
                {
                    TocusBotVec = TocusBot1;
                    TocusBotQua = TocusBotQua1;
                }
                break;
        }
    }

    public void UpdateWheelPoses()
    {
        UpdateWheelPose(frontDriverW, frontDriverT);
        UpdateWheelPose(frontPassengerW, frontPassengerT);
        UpdateWheelPose(rearDriverW, rearDriverT);
        UpdateWheelPose(rearPassengerW, rearPassengerT);
    }

    public void UpdateWheelPose(WheelCollider _collider, Transform _transform)
    {
        Vector3 _pos = _transform.position;
        Quaternion _quat = _transform.rotation;
        // GetWorldPose overwrites both locals, so the values read from the transform serve only as
        // initial placeholders.
        _collider.GetWorldPose(out _pos, out _quat);
        _transform.position = _pos;
        _transform.rotation = _quat;
    }

    void DirectionalMove()
    {
        // Steering is set only while a side trigger is active and keeps its last value otherwise.
        // If both triggers are active, the right-trigger branch runs last and wins.
        if (LeftTrigger.GetComponent<LeftTriggerScr>().L == true)
        {
            frontDriverW.steerAngle = FluctuatingAngle;
            frontPassengerW.steerAngle = FluctuatingAngle;
        }
        if (RightTrigger.GetComponent<RightTriggerScr>().R == true)
        {
            frontDriverW.steerAngle = -FluctuatingAngle;
            frontPassengerW.steerAngle = -FluctuatingAngle;
        }
    }

    void Accelerate()
    {
        // Falling below y = 0 sends the bot back to its respawn pose.
        if (TocusBot.transform.position.y < 0)
        {
            GetComponent<Rigidbody>().Sleep();
            GetComponent<Rigidbody>().WakeUp();
            TocusBot.transform.position = TocusBotVec;
            TocusBot.transform.rotation = TocusBotQua;
        }


        // A bot or car in front brakes all four wheels hard and raises Obstical, while motor
        // torque keeps its last value.
        if (ForwardTrigger.GetComponent<ForwardTrigger>().Bot == true || this.ForwardCarTrigger.GetComponent<ForwardCarTrigger>().Car == true)
        {
            Obstical = true;
            frontDriverW.brakeTorque = 1000000;
            frontPassengerW.brakeTorque = 1000000;
            rearDriverW.brakeTorque = 1000000;
            rearPassengerW.brakeTorque = 1000000;
        }
        else
        {
            Obstical = false;
            frontDriverW.brakeTorque = 0;
            frontPassengerW.brakeTorque = 0;
            rearDriverW.brakeTorque = 0;
            rearPassengerW.brakeTorque = 0;

            // Bang-bang speed hold on the front wheels: with BotSpeed 5 and motorFx 1, the wheels
            // push +5000 below 5 units/s and -5000 otherwise, so speed hovers near 5.
            if (rb.velocity.magnitude < (BotSpeed * motorFx))
            {
                frontDriverW.motorTorque = (motorForce * motorFx);
                frontPassengerW.motorTorque = (motorForce * motorFx);
            }
            else
            {
                frontDriverW.motorTorque = -(motorForce * motorFx);
                frontPassengerW.motorTorque = -(motorForce * motorFx);
            }
        }
    }
    
}
