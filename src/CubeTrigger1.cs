/*
 * Ends the run when the player enters this trigger while the first light cycle's R flag is set.
 */
using UnityEngine;

public class CubeTrigger1 : MonoBehaviour
{
    public GameObject GM;
    public GameObject TrafficLight;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player"&&TrafficLight.GetComponent<LightManagerScript>().R )
        {
            GM.GetComponent<GameManagerScript>().EndGame("DO NOT cross the road on RED Light");
        }
    }
}
