/*
 * Ends the run when the player enters this trigger while the second light cycle's R1 flag is set.
 */
using UnityEngine;

public class CubeTrigger2 : MonoBehaviour
{
    public GameObject GM;
    public GameObject TrafficLight;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && TrafficLight.GetComponent<LightManagerScript>().R1)
        {
            GM.GetComponent<GameManagerScript>().EndGame("DO NOT cross the road on RED Light");
        }
    }
}
