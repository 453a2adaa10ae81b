/*
 * Any collider entering this trigger completes the mission through InfoMessage03.FinishMethod.
 */
using UnityEngine;

public class FinishScr : MonoBehaviour
{
    public GameObject InfoMess;

    void OnTriggerEnter(Collider other)
    {
        InfoMess.GetComponent<InfoMessage03>().FinishMethod();
    }
}
