/*
 * Drives a bot car like SimpleCarBotScript, but with fixed spawn points and a StopCar flag. On
 * each physics step it brakes or drives toward BotSpeed, steers from the side triggers, then
 * copies wheel collider poses to the meshes. Collisions send it to a spawn chosen by BotSpeed,
 * facing yaw 90, while falling below ground always uses TocusBot1, facing yaw -90.
 */
using UnityEngine;
using UnityEngine.AI;

public class SimpleCarBotScript1 : MonoBehaviour
{
    public Rigidbody rb;
    private float V;
    public GameObject TocusBot;
    public GameObject CubeEndTrigger, CubeEndTrigger1;
    float TwoPointsAngle;
    float D;
    public bool Obstical;

    /// <summary>
    /// This bot has no per-lane ID; its spawn is chosen by BotSpeed at each collision.
    /// </summary>
    Vector3 TocusBot1,TocusBot2, TocusBotVec;
    public bool MissionComplete;
    /// <summary>
    /// Only read here; when true, Accelerate brakes the car just as it does for a detected
    /// obstacle.
    /// </summary>
    public bool StopCar;
    // Start is called before the first frame update
    void Start()
    {
        V = rb.velocity.magnitude;
        TocusBot1 = new Vector3(52.85f, 0.5f, 2.63f);
        TocusBot2 = new Vector3(-111, 0.5f, 57.5f);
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
        Route();
        UpdateWheelPoses();
    }

    /// <summary>
    /// Any collision, whatever it hits, triggers the respawn.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        {
            // Only a bot with BotSpeed exactly 8 uses TocusBot2; every other speed uses TocusBot1.
            // The spawn is chosen before the move, so the first collision uses it too.
            if (BotSpeed == 8)
            {
                TocusBotVec = TocusBot2;
            }
            else
            {
                TocusBotVec = TocusBot1;
            }
            TocusBot.transform.position = TocusBotVec;
            TocusBot.transform.rotation = Quaternion.Euler(0, 90, 0);
            GetComponent<Rigidbody>().Sleep();
            GetComponent<Rigidbody>().WakeUp();
        }
    }

    
    
    void Route()
    {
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
        // GetWorldPose overwrites both locals, so the transform values read first serve only as
        // initial placeholders.
        _collider.GetWorldPose(out _pos, out _quat);
        _transform.position = _pos;
        _transform.rotation = _quat;
    }

    void DirectionalMove()
    {
        // Steering changes only while a side trigger is active and otherwise holds its value. With
        // both active, the right branch runs last, so FluctuatingAngle 1 gives -1 degree.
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
        // The fall reset uses TocusBot1 and yaw -90 regardless of BotSpeed, unlike the collision
        // reset.
        if (TocusBot.transform.position.y < 0)
        {
            TocusBot.transform.position = TocusBot1;
            TocusBot.transform.rotation = Quaternion.Euler(0, -90, 0);
        }


        // An obstacle ahead or StopCar applies heavy brakes on all wheels, and motor torque is
        // left at its previous value.
        if (ForwardTrigger.GetComponent<ForwardTrigger>().Bot == true || this.ForwardCarTrigger.GetComponent<ForwardCarTrigger>().Car == true || StopCar == true)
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

            // Holds speed near BotSpeed times motorFx. With BotSpeed 8 and motorFx 1, the front
            // wheels get +5000 torque under 8 units/s and -5000 otherwise.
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
