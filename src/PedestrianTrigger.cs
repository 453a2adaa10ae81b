/*
 * Ends the run through GameManagerScript.EndGame as soon as any collider tagged Player enters this
 * trigger, with a message about yielding to pedestrians.
 */
using UnityEngine;

public class PedestrianTrigger : MonoBehaviour
{
    public GameObject Tocus, GameManager;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            GameManager.GetComponent<GameManagerScript>().EndGame("During crossing the road you have too pass pedestrians first");
        }
    }
}
