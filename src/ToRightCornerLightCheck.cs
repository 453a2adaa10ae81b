/*
 * When the player enters this trigger, runs the right-light check on Tocus's RouteScript, then
 * ends the game if the player is reversing.
 */
using UnityEngine;

public class ToRightCornerLightCheck : MonoBehaviour
{
    public GameObject Tocus;
    void OnTriggerEnter(Collider other)
    {
        
        if (other.tag == "Player")
        {
            Tocus.GetComponent<RouteScript>().CheckRightLight();
            // Holding S or Down Arrow counts as driving backwards.
            if(Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
            {
                Tocus.GetComponent<RouteScript>().EndGamefromTocus("You are not allowed to drive backwards at a crossroads");

            }
        }
    }
}
