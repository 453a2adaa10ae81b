/*
 * Latches OvertakeSuccessfully to true when the player enters; this class never sets it false.
 */
using UnityEngine;

public class OvertakeCheckScript : MonoBehaviour
{
    public bool OvertakeSuccessfully;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag=="Player")
        {
            OvertakeSuccessfully = true;
        }
    }
}
