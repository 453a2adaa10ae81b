/*
 * Hides both overtake bots at Start. When the Player enters, it activates them and shows the
 * overtake instructions through GameManagerScript.InfoMassage, and every entry repeats this.
 */
using UnityEngine;

public class StartOverTakeScript : MonoBehaviour
{
    public GameObject TocusBot1;
    public GameObject TocusBot2;
    public GameObject GameManager;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            TocusBot1.SetActive(true);
            TocusBot2.SetActive(true);
            GameManager.GetComponent<GameManagerScript>().InfoMassage("So, In this part of mission you have to overtake the car, but do not stop other cars", "I got it!");
        }
    }

    void Start()
    {
        TocusBot1.SetActive(false);
        TocusBot2.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
