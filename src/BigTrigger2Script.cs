/*
 * Keeps IN2 true while an object tagged Player is inside this trigger and false after it leaves.
 */
using UnityEngine;

public class BigTrigger2Script : MonoBehaviour
{
    public bool IN2;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag== "Player")
        {
            IN2 = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            IN2 = false;
        }
    }
}
