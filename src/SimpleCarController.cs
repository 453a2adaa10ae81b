/*
 * Controls the player's car from keyboard axes and keys, and enforces driving rules that end the
 * run through GameManagerScript. On each physics step it reads input, sets steering and
 * front-wheel torque, syncs wheel meshes, applies the handbrake, checks for a fall, applies the
 * stop brakes, updates the light toggles, blinks the signal materials and checks line crossing.
 * The order matters: HandBrake clears brake torque when Space is up, and Stoper runs after it to
 * reapply braking when Stop1 or Stop2 is set. RouteScript and RuleScript read the turn signal
 * flags set here.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SimpleCarController : MonoBehaviour
{
    public bool Stop1;
    public bool Stop2;
    public Rigidbody rb;
    private float m_horizontalInput;
    private float m_verticalInput;
    private float m_steeringAngle;
    public GameObject Tocus;
    public GameObject GameManager;
    public GameObject TocusTrigger;
    public GameObject Warning;
    private WaitForSeconds WT1 = new WaitForSeconds(1f);
    string WarningText;
    public Material LTS,RTS;
    /// <summary>
    /// Toggle counters read by parity: i for the headlights, q for the left signal and e for the
    /// right signal. c counts collisions.
    /// </summary>
    int i=0,q=0,e=0,c=0;
    public bool LeftTurnSignal, RightTurnSignal;
    public int CMax = 5;

    public GameObject LightLeft;
    public GameObject LightRight;
    public GameObject LightCornerLeftFront;
    public GameObject LightCornerRightFront;
    public GameObject LightCornerLeftRear;
    public GameObject LightCornerRightRear;

    public WheelCollider frontDriverW, frontPassengerW;
    public WheelCollider rearDriverW, rearPassengerW;
    public Transform frontDriverT, frontPassengerT;
    public Transform rearDriverT, rearPassengerT;
    public float maxSteerAngle = 40;
    public float motorForce = 5000;
    void Start()
    {
        RTS.DisableKeyword("_EMISSION");
        LTS.DisableKeyword("_EMISSION");
    }

    public void GetInput()
    {
        m_horizontalInput = Input.GetAxis("Horizontal");
        m_verticalInput = Input.GetAxis("Vertical");
    }

    public void Steer()
    {
        // With maxSteerAngle 40, a horizontal input of -0.5 gives -20 degrees on both front
        // wheels.
        m_steeringAngle = maxSteerAngle * m_horizontalInput;
        frontDriverW.steerAngle = m_steeringAngle;
        frontPassengerW.steerAngle = m_steeringAngle;
    }

    public void Accelerate()
    {
        // Only the front wheels are driven. Full forward input gives 5000 torque, and reverse
        // input gives negative torque.
        frontDriverW.motorTorque = m_verticalInput * motorForce;
        frontPassengerW.motorTorque = m_verticalInput * motorForce;
       
        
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
        _collider.GetWorldPose(out _pos, out _quat);
        _transform.position = _pos;
        _transform.rotation = _quat;
    }

    public void HandBrake()
    {
        if(Input.GetKey(KeyCode.Space))
        {
            // Space holds all four wheels. Releasing it zeroes brake torque on every step, which
            // also clears any earlier Stoper braking.
            frontDriverW.brakeTorque = 100000000;
            frontPassengerW.brakeTorque = 100000000;
            rearDriverW.brakeTorque = 100000000;
            rearPassengerW.brakeTorque = 100000000;
        }
        else
        {
            frontDriverW.brakeTorque = 0;
            frontPassengerW.brakeTorque = 0;
            rearDriverW.brakeTorque = 0;
            rearPassengerW.brakeTorque = 0;
        }
    }

    public void CheckFall()
    {
        // Ends the run first, then moves the car back to a fixed spot facing yaw 0.
        if(Tocus.transform.position.y<0)
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("Do not fall");
            Tocus.transform.position = new Vector3(2f,0f,-20f);
            Tocus.transform.rotation = Quaternion.Euler(0, 0, 0);
        }
        
    }
       
    public void InitialPos()
    {
        transform.position = new Vector3(2.5f, 0.5f, -32.2f);
    }

    public void ZeroForces()
    {
        GetComponent<Rigidbody>().Sleep();
        GetComponent<Rigidbody>().WakeUp();
    }

    /// <summary>
    /// Unity calls this on enable, and FixedUpdate also calls it every step, so a new blink
    /// coroutine starts on each step while a signal flag is set.
    /// </summary>
    private void OnEnable()
    {
        if (LeftTurnSignal == true)
        {
            StartCoroutine(LeftTurnSignalCor());
        }
        if (RightTurnSignal == true)
        {
            StartCoroutine(RightTurnSignalCor());
        }
    }

    /// <summary>
    /// Turns emission on for the shared material, waits the shared one-second WT1, then turns it
    /// off. Overlapping coroutines each switch it off one second after their own start.
    /// </summary>
    private IEnumerator LeftTurnSignalCor()
    {
        LTS.EnableKeyword("_EMISSION");
        yield return WT1;
        LTS.DisableKeyword("_EMISSION");
    }

    private IEnumerator RightTurnSignalCor()
    {
        RTS.EnableKeyword("_EMISSION");
        yield return WT1;
        RTS.DisableKeyword("_EMISSION");
    }
    
    void Lighting()
    {
        // Having both signals on at once flips both counters, so unless a key is pressed that step
        // both go off. For example, q = 1 and e = 1 become 2 and 2.
        if (LeftTurnSignal == true && RightTurnSignal == true)
        {
            q = q + 1;
            e = e + 1;
        }
        if (Input.GetKeyDown(KeyCode.R))
        {
            i = i + 1;
        }
        // Headlights follow the parity of R presses: odd means on, even means off.
        if (i % 2 == 1)
        {
            LightLeft.GetComponent<Light>().enabled = true;
            LightRight.GetComponent<Light>().enabled = true;
        }
        if (i % 2 == 0)
        {
            LightLeft.GetComponent<Light>().enabled = false;
            LightRight.GetComponent<Light>().enabled = false;
        }
        if(Input.GetKeyDown(KeyCode.E))
        {
            e = e + 1;
        }
        if(e%2 == 1)
        {
            RightTurnSignal = true;
            
        }
        if (e % 2 == 0)
        {
            RightTurnSignal = false;
            
        }
        if (Input.GetKeyDown(KeyCode.Q))
        {
            q = q + 1;
           
        }
        if(q%2 == 1)
        {
            LeftTurnSignal = true;
            
        }
        if (q % 2 == 0)
        {
            LeftTurnSignal = false;
            
        }
    }

    /// <summary>
    /// Each collision shows a warning whose text escalates over the first five. After that,
    /// WarningText keeps the fifth message, since the switch has no default case.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        Warning.GetComponent<WarningScript>().Warning();
        Warning.SetActive(true);
        c = c + 1;
        switch (c)
        {
            case (1):
                {
                    WarningText = "Do not collide";
                    break;
                }
            case (2):
                {
                    WarningText = "Do not collide too much";
                    break;
                }
            case (3):
                {
                    WarningText = "Be careful and do not collide too much";
                    break;
                }
            case (4):
                {
                    WarningText = "You should be more careful and do not collide too much";
                    break;
                }
            case (5):
                {
                    WarningText = "You have to be more careful and do not collide too much";
                    break;
                }
        }
        Warning.GetComponent<Text>().text = WarningText;
        // With CMax at 5, the sixth collision ends the run.
        if (c > CMax)
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("You have to be more careful and do not damage");
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // Touching any Pedestrian-tagged trigger ends the run at once.
        if (other.tag == "Pedestrian")
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("Oh no, you have pressed someone");
        }
    }

    void CrossTheLine()
    {
        // A crossing is detected when the car trigger overlaps both the Central and Extreme zones,
        // or both the opposite-side and same-side zones, as reported by TocusTiggerScript.
        if((TocusTrigger.GetComponent<TocusTiggerScript>().Central == true && TocusTrigger.GetComponent<TocusTiggerScript>().Extreme == true)
            ||(TocusTrigger.GetComponent<TocusTiggerScript>().INOpS == true && TocusTrigger.GetComponent<TocusTiggerScript>().INSaS == true))
        {
            // && binds tighter than ||, so the run ends when both signals are off or both are on;
            // exactly one signal must be on.
            if(RightTurnSignal == false && LeftTurnSignal == false || RightTurnSignal == true && LeftTurnSignal == true)
            {
                GameManager.GetComponent<GameManagerScript>().EndGame("Do not cross the continuous lines without turning on corner lights");
            }
        }
    }

    
    void FixedUpdate()
    {
        
        GetInput();
        Steer();
        Accelerate();
        UpdateWheelPoses();
        HandBrake();
        CheckFall();
        Stoper();
        Lighting();
        OnEnable();
        CrossTheLine();
    }

    public void Stoper()
    { 
        // Only applies braking and never releases it; HandBrake releases it on the next step.
        if(Stop1 == true || Stop2 == true)
        {
            frontDriverW.brakeTorque = 100000;
            frontPassengerW.brakeTorque = 100000;
            rearDriverW.brakeTorque = 100000;
            rearPassengerW.brakeTorque = 100000;
        }
    }
}
