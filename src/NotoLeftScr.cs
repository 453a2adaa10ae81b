/*
 * Ends the run when an object tagged Player enters, telling the player a right turn was required.
 */
using UnityEngine;

public class NotoLeftScr : MonoBehaviour
{
    public GameObject GameManager;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("You should turn to the right");
        }
    }
}
