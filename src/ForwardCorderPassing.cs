/*
 * Switches the crossing mission to its forward stage through GMCrossXScr.MoveForward when the
 * player enters.
 */
using UnityEngine;

public class ForwardCorderPassing : MonoBehaviour
{
    public GameObject GMCrossX;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GMCrossX.GetComponent<GMCrossXScr>().MoveForward();
        }
    }
}
