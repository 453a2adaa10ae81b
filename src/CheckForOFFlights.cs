/*
 * Checks the turn signals of Tocus when the player reaches this trigger, which BigTrigger1Script
 * activates and moves ahead of the car.
 */
using UnityEngine;

public class CheckForOFFlights : MonoBehaviour
{
    public GameObject Tocus;

    void OnTriggerEnter ( Collider other)
    {
        if (other.tag=="Player")
        {
            // Either signal still on ends the run; with both off, the player only gets a reminder
            // warning.
            if (Tocus.GetComponent<SimpleCarController>().LeftTurnSignal||Tocus.GetComponent<SimpleCarController>().RightTurnSignal)
            {
                Tocus.GetComponent<RouteScript>().EndGamefromTocus("You should turn off the corner lights when you are no going to cross the line or make turns");
            }
            else
            {
                Tocus.GetComponent<SimpleCarController>().GameManager.GetComponent<GameManagerScript>().WarningMethod("Do not forget to turn off corner lights after the changing line");
            }
        }
    }
}
