/*
 * Enforces two road rules each frame: a speed floor while both big triggers hold the player, and
 * yielding when the central trigger sees a bot and the car together.
 */
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

public class RuleScript : MonoBehaviour
{
    public GameObject centralTrigger, GameManager;
    private centralTriggerScript cTS;

    public GameObject OppositeDTrigger, SameDTrigger;
    private OppositeDScript ODS;
    private SameDScript SDS;

    public GameObject BigTrigger1;
    public GameObject BigTrigger2;
    public GameObject Tocus;

    private bool LTS, RTS;
    void Start()
    {
        cTS = centralTrigger.GetComponent<centralTriggerScript>();
        SDS = SameDTrigger.GetComponent<SameDScript>();
        ODS = OppositeDTrigger.GetComponent<OppositeDScript>();
        // These copy the signal flags once at Start. Bools are value types, so later toggles on
        // the car do not update them.
        LTS = Tocus.GetComponent<SimpleCarController>().LeftTurnSignal;
        RTS = Tocus.GetComponent<SimpleCarController>().RightTurnSignal;
    }

    void Update()
    {
        // When both big triggers report the player inside, any speed under 40 km/h ends the run; the
        // Rigidbody speed in m/s is converted to km/h.
        if(BigTrigger1.GetComponent<BigTrigger1Script>().IN1 == true && BigTrigger2.GetComponent<BigTrigger2Script>().IN2 == true)
        {
            // For example, 10 m/s times 3.6 gives 36 km/h, which is below 40, so the run ends.
            if (Tocus.GetComponent<Rigidbody>().velocity.magnitude * 3.6f < 40)
            {
                GameManager.GetComponent<GameManagerScript>().EndGame("Cars which speed is less than 40 are allowed to move only on extreme side of road");
            }
        }
        // Both flags come from centralTriggerScript, and the run ends only when a bot and the car
        // are inside at the same time.
        if (cTS.BotIN == true && cTS.CarIN == true)
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("You have to pass cars firts");
        }
    }
}
