/*
 * Calls FinalOvertakeCheck on the RouteScript of Tocus when an object tagged Player enters.
 */
using UnityEngine;

public class OvertakeCheckIFScript : MonoBehaviour
{
    public GameObject Tocus;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag== "Player")
        {
          Tocus.GetComponent<RouteScript>().FinalOvertakeCheck();   
        }
    }
}
