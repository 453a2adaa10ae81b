/*
 * Ends the run through RouteScript.EndGamefromTocus on Tocus when an object tagged Player enters
 * this trigger.
 */
using UnityEngine;

public class CentralTriggerNotGoToRightScropt : MonoBehaviour
{
    public GameObject Tocus;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Tocus.GetComponent<RouteScript>().EndGamefromTocus("You have to turn to the right");
        }
    }
}
