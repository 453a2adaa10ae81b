/*
 * Sets IN1 while the player is inside this trigger; InfoMessage03 reads IN1. Each player entry
 * also activates CheckOFFLightsTrigger and moves it ahead of the car.
 */
using UnityEngine;

public class BigTrigger1Script : MonoBehaviour
{
    public bool IN1;
    public GameObject CheckOFFLightsTrigger;
    public GameObject Tocus;

    public void MoveTrigger()
    {
        CheckOFFLightsTrigger.SetActive(true);
        // Only x follows Tocus, offset by 100, while y and z are fixed values.
        CheckOFFLightsTrigger.transform.position = new Vector3(Tocus.transform.position.x+100, 0.51f, -9.2f);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            IN1 = true;
            MoveTrigger();
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            IN1 = false;
        }
    }
}
