/*
 * Works like Collition1 but reads R1 from the second light cycle: anything entering during that
 * red shows MistakeText and loads build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Collition2 : MonoBehaviour
{
    public GameObject MistakeText;
    public GameObject TrafficLight;

    void OnTriggerEnter()
    {
        if (TrafficLight.GetComponent<LightManagerScript>().R1)
        {
            MistakeText.SetActive(true);
            Debug.Log("Collision222");
            SceneManager.LoadScene(1);
        }
    }
}
