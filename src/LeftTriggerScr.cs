/*
 * Keeps L true while an object tagged Obstical is inside this trigger and false after it leaves;
 * Start clears it.
 */
using UnityEngine;

public class LeftTriggerScr : MonoBehaviour
{
    public bool L;
    void Start()
    {
        L = false;
    }

    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag== "Obstical")
        {
            L = true;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Obstical")
        {
            L = false;
        }
    }
}
