/*
 * Drives the player's route guidance and rule checks. Trigger scripts call its arrow and check
 * methods, and on each physics step Route watches the target zones to detect the finish. The arrow
 * methods set an absolute Z rotation, so each call simply replaces the last one. The check methods
 * end the run through GameManagerScript when the car's turn signals or overtake flags are wrong.
 */
using UnityEngine;
using UnityEngine.UI;

public class RouteScript : MonoBehaviour
{
    public Vector3 heading;
    public Vector3 direction;

    public Transform Tocus, Target;

    public float TwoPointsAngle;
    public float D;

    public GameObject GameManager;
    public Transform Arrow;
    public GameObject Target1;
    public GameObject TargetIn1;

    private Target1Script T1S;
    private TargetScript TS;

    public GameObject Tocus1;

    public GameObject Route1Cube;
    public GameObject Route2Cube;

    public GameObject OvertakeCheckCube;
    public GameObject OvertakeDoneCube;

    public bool Next1;

    public GameObject ToLeftCornerLight;
    public GameObject ToRightCornerLight;
    public GameObject ToRightCornerLight1;

    // Start is called before the first frame update
    void Start()
    {
        T1S = Target1.GetComponent<Target1Script>();
        TS = TargetIn1.GetComponent<TargetScript>();

    }

    void FixedUpdate()
    {
        Route();

    }

    public void EndGamefromTocus(string s)
    {
        GameManager.GetComponent<GameManagerScript>().EndGame(s);
    }

    public void CheckLeftLight()
    {
        // Passes only with the left signal on and the right one off. For example, having both on
        // ends the run because RightTurnSignal is true.
        if(GetComponent<SimpleCarController>().RightTurnSignal == true || GetComponent<SimpleCarController>().LeftTurnSignal == false)
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("You have to turn left corner lights on");
        }
    }

    public void CheckRightLight()
    {
        if (GetComponent<SimpleCarController>().RightTurnSignal == false || GetComponent<SimpleCarController>().LeftTurnSignal == true)
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("You have to turn right corner lights on");
        }
    }

    public void ArrowToLeft()
    {
        Arrow.transform.rotation = Quaternion.Euler(0, 0, 90);
    }

    public void ArrowToRight()
    {
        Arrow.transform.rotation = Quaternion.Euler(0, 0, -90);
    }

    public void ArrowToForward()
    {
        Arrow.transform.rotation = Quaternion.Euler(0, 0, 0);
    }

    public void ArrowOn135()
    {
        Arrow.transform.rotation = Quaternion.Euler(0, 0, 135);
    }

    public void FinalOvertakeCheck()
    {
        // Both OverTakeTriggerScript.Overtakedone and OvertakeCheckScript.OvertakeSuccessfully
        // must be true; if either is false, the run ends.
        if (OvertakeCheckCube.GetComponent<OverTakeTriggerScript>().Overtakedone == false || OvertakeDoneCube.GetComponent<OvertakeCheckScript>().OvertakeSuccessfully == false)
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("Overtake was not done successfully");
        }
    }

    void Route()
    {
        // Next1 mirrors whether the player is inside the inner target, and TargetScript reads it
        // to stop or play its animation.
        if (TargetIn1.GetComponent<Target1Script>().Yes == true)
        {
            Next1 = true;
        }
        else
        {
            Next1 = false;
        }

        // Finishing needs three things: the player has left the outer target, is inside the inner
        // one, and Tocus1 moves slower than 0.01. While all three hold, this repeats every physics
        // step.
        if (Target1.GetComponent<TargetScript>().Out == true && TargetIn1.GetComponent<Target1Script>().Yes == true)
        {
            if (Tocus1.GetComponent<Rigidbody>().velocity.magnitude < 0.01)
            {
                GameManager.GetComponent<GameManagerScript>().EndGame("Mission completed!");
                GameManager.GetComponent<GameManagerScript>().Next = true;
            }
        }
    }
}
