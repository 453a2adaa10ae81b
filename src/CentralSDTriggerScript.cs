/*
 * Ends the run while the player and an object tagged Bot are both inside this trigger at once.
 */
using UnityEngine;

public class CentralSDTriggerScript : MonoBehaviour
{
    public GameObject GameManager;
    bool P;
    bool B;

    void Update()
    {
        // Checked every frame, so EndGame is called again on each frame for as long as both stay
        // inside.
        if (P && B)
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("You have to pass the cars");
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            P = true;
        }
        if (other.tag=="Bot")
        {
            B = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            P = false;
        }
        if (other.tag == "Bot")
        {
            B = false;
        }
    }
}
