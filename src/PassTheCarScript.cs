/*
 * Uses a solid collision, not a trigger, to end the run when an object tagged Player touches this
 * object.
 */
using UnityEngine;

public class PassTheCarScript : MonoBehaviour
{
    public GameObject GameManager;

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag=="Player")
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("You should pass cars");
        }
    }
}
