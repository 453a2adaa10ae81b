/*
 * Ends the run with a try-again message when an object tagged Player enters this trigger.
 */
using UnityEngine;

public class _TryOneMore : MonoBehaviour
{
    public GameObject GM;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GM.GetComponent<GameManagerScript>().EndGame("Try one more time");
        }
    }
}
