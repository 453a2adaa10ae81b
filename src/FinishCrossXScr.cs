using UnityEngine;

/// <summary>
/// Completes the crossroad mission when the player reaches this trigger.
/// </summary>
public class FinishCrossXScr : MonoBehaviour
{
    public GameObject GMCrossX;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GMCrossX.GetComponent<GMCrossXScr>().Finish();
        }
    }
}
