/*
 * Keeps IN true while an object tagged Player is inside this trigger and false after it leaves.
 */
using UnityEngine;

public class OppositeDScript : MonoBehaviour
{
    public bool IN;

    void OnTriggerEnter( Collider other)
    {
        if (other.tag=="Player")
        {
            IN = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag=="Player")
        {
            IN = false;
        }
    }
}
