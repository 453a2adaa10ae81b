/*
 * Sets R while an Obstical-tagged collider is inside this trigger, and bot cars read R to steer.
 * Any single exit clears it, even if another such collider remains inside.
 */
using UnityEngine;

public class RightTriggerScr : MonoBehaviour
{
    public bool R;
    void Start()
    {
        R = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Obstical")
        {
            R = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Obstical")
        {
            R = false;
        }
    }
}
