/*
 * Any collider entering calls ArrowOn135 on the RouteScript of Tocus and shows a Change Line
 * warning. Any collider leaving calls ArrowToForward on that RouteScript.
 */
using UnityEngine;

public class ChangeLineScr : MonoBehaviour
{
    public GameObject Tocus;

    void OnTriggerEnter(Collider other)
    {
        Tocus.GetComponent<RouteScript>().ArrowOn135();
        Tocus.GetComponent<SimpleCarController>().GameManager.GetComponent<GameManagerScript>().WarningMethod("Change Line");
    }
    void OnTriggerExit(Collider other)
    {
        Tocus.GetComponent<RouteScript>().ArrowToForward();

    }
}
