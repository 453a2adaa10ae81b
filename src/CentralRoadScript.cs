/*
 * Ends the run when the player enters, reaching GameManagerScript through the GameManager field of
 * the linked InfoMessage03 component.
 */
using UnityEngine;

public class CentralRoadScript : MonoBehaviour
{
    public GameObject InfoMessage03;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            InfoMessage03.GetComponent<InfoMessage03>().GameManager.GetComponent<GameManagerScript>().EndGame("You are not allowed to change line untill signs will show so");
        }
    }
}
