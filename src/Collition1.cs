/*
 * When anything enters this trigger while LightManagerScript.R is true, shows MistakeText and
 * loads the scene at build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Collition1 : MonoBehaviour
{
    public GameObject MistakeText;
    public GameObject TrafficLight;

    void OnTriggerEnter()
    {
        if (TrafficLight.GetComponent<LightManagerScript>().R)
        {
            MistakeText.SetActive(true);
            SceneManager.LoadScene(1);
            Debug.Log("Collision111");
        }
    }
}
