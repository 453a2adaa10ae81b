/*
 * Shows the main menu panel with Starter and Settings hidden at start. Loads build index 2 or 3
 * for the two levels; Setting only logs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuScript : MonoBehaviour
{
    public GameObject Menu;
    public GameObject Starter;
    public GameObject Settings;
    void Start()
    {
        Menu.SetActive(true);
        Starter.SetActive(false);
        Settings.SetActive(false);
    }

    public void Quit()
    {
        Debug.Log("quit");
        Application.Quit();
    }

    public void Level01()
    {
        SceneManager.LoadScene(2);
    }

    public void Setting()
    {
        Debug.Log("setting!");
    }

    public void Level02()
    {
        SceneManager.LoadScene(3);
    }
}
