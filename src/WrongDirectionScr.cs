/*
 * Ends the run with a wrong-direction message when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class WrongDirectionScr : MonoBehaviour
{
    public GameObject GM;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            GM.GetComponent<GameManagerScript>().EndGame("You went in the wrong direction");
        }
    }
}
