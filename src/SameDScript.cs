/*
 * Keeps INs true while a Player-tagged collider is inside this trigger, and false after it leaves.
 */
using UnityEngine;

public class SameDScript : MonoBehaviour
{
    public bool INs;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            INs = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            INs = false;
        }
    }
}
