/*
 * Keeps Bot true while an object tagged Pedestrian is inside this trigger and false after it
 * leaves; Start and Update are empty.
 */
using UnityEngine;

public class ForwardTrigger : MonoBehaviour
{
    public bool Bot;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Pedestrian")
        {
            Bot = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Pedestrian")
        {
            Bot = false;
        }
    }
}
