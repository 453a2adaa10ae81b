/*
 * Shows the InfoMessage03 sign and sets its rotation through RotateSignn45 when the player enters.
 */
using UnityEngine;

public class SignTriggerN45 : MonoBehaviour
{
    public GameObject InfoMessage03;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            InfoMessage03.GetComponent<InfoMessage03>().RotateSignn45();
        }
    }
}
