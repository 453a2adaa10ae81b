/*
 * When the player enters, requires the left signal through RouteScript.CheckLeftLight, and ends
 * the run if S or Down is held at that moment.
 */
using UnityEngine;

public class ToLeftCornerLightCheck : MonoBehaviour
{
    public GameObject Tocus;
    void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            Tocus.GetComponent<RouteScript>().CheckLeftLight();
            if(Input.GetKey(KeyCode.S)||Input.GetKey(KeyCode.DownArrow))
            {
                Tocus.GetComponent<RouteScript>().EndGamefromTocus("You are not allowed to drive backwards at a crossroads");
            }
        }
    }

    
}
