/*
 * Ends the run through GameManagerScript.EndGame as soon as an object tagged Player enters this
 * trigger.
 */
using UnityEngine;

public class BigTriggerScript : MonoBehaviour
{
    public GameObject GameManager;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("You cannot cross the solid line");
        }
    }
}
