/*
 * Moves the crossing mission to its right-turn stage when an object tagged Player enters.
 */
using UnityEngine;

public class RightCornerScr : MonoBehaviour
{
    public GameObject GMCrossX;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GMCrossX.GetComponent<GMCrossXScr>().TurnToTheRight();
        }
    }
}
