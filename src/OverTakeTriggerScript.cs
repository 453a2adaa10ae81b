/*
 * Latches Overtakedone to true on the first player entry; nothing here resets it.
 */
using UnityEngine;

public class OverTakeTriggerScript : MonoBehaviour
{
    public bool Overtakedone;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag== "Player")
        {
            Overtakedone = true;
        }
    }
}
