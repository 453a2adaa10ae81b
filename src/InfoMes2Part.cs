/*
 * Shows the reverse-movement instructions with a Continue button when the player enters;
 * InfoMassage also sets timeScale to 0.
 */
using UnityEngine;

public class InfoMes2Part : MonoBehaviour
{
    public GameObject GameManager;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GameManager.GetComponent<GameManagerScript>().InfoMassage("REVERSE MOVEMENT. You have to move by the extreme line, untill signs will show that you are able to change line, but most left is opposite.", "Continue");
        }
    }
}
