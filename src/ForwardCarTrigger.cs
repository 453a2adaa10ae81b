/*
 * Sets Car while an object tagged Player is inside this trigger and clears it on exit.
 */
using UnityEngine;

public class ForwardCarTrigger : MonoBehaviour
{
    public bool Car;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Car = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            Car = false;
        }
    }
}
