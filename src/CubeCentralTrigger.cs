/*
 * Switches off the box colliders of four linked triggers while the player is inside this one, and
 * switches them back on when it leaves.
 */
using UnityEngine;

public class CubeCentralTrigger : MonoBehaviour
{
    public GameObject Trigger1;
    public GameObject Trigger2;
    public GameObject Trigger3;
    public GameObject Trigger4;

    /// <summary>
    /// OnTriggerStay repeats this on each physics step, doing the same work every time, so only the
    /// exit restores the colliders.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.tag== "Player")
        {
            Trigger1.GetComponent<BoxCollider>().enabled = false;
            Trigger2.GetComponent<BoxCollider>().enabled = false;
            Trigger3.GetComponent<BoxCollider>().enabled = false;
            Trigger4.GetComponent<BoxCollider>().enabled = false;
        }
    }
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            Trigger1.GetComponent<BoxCollider>().enabled = true;
            Trigger2.GetComponent<BoxCollider>().enabled = true;
            Trigger3.GetComponent<BoxCollider>().enabled = true;
            Trigger4.GetComponent<BoxCollider>().enabled = true;
        }
    }
}
