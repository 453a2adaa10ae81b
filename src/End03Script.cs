/*
 * Ends the run when the player enters; the next-mission button shows only if Next was already set.
 */
using UnityEngine;

public class End03Script : MonoBehaviour
{
    public GameObject GameManager;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("That is end, try more");
        }
    }
}
