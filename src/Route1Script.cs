/*
 * Points the RouteScript arrow on Tocus left while the Player is inside this trigger, and back to
 * forward when it leaves.
 */
using UnityEngine;

public class Route1Script : MonoBehaviour
{
    public GameObject Tocus;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Tocus.GetComponent<RouteScript>().ArrowToLeft();

        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            Tocus.GetComponent<RouteScript>().ArrowToForward();

        }
    }
}
