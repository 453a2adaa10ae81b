/*
 * When the player enters, freezes play with an info pop-up on who gives way when an obstacle
 * blocks one side. InfoMassage sets timeScale to 0.
 */
using UnityEngine;

public class Info04 : MonoBehaviour
{
    public GameObject GM;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            GM.GetComponent<GameManagerScript>().InfoMassage("If the oncoming crossing is difficult and the priority of the crossing is not determined by the signs, the driver, on the side of which there is an obstacle, gives way." ,"Ok");
        }
    }
}
