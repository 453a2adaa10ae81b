/*
 * Any collider entering this trigger ends the run through GameManagerScript.EndGame.
 */
using UnityEngine;

public class NOChangeLScr : MonoBehaviour
{
    public GameObject GameM;

    void OnTriggerEnter(Collider other)
    {
        GameM.GetComponent<GameManagerScript>().EndGame("You should change the line" );
    }
}
