using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


/// <summary>
/// Owns mission-end UI, pause state and info pop-ups. Time.timeScale is the pause mechanism.
/// </summary>
public class GameManagerScript : MonoBehaviour
{
    public GameObject MistakeMessage;
    public GameObject MistakeText;
    public GameObject Tocus;
    int i;
    public bool Next;
    public bool End;
    public GameObject NextMissionButton;
    public GameObject GoMessage;
    public GameObject Info;
    public Text InfoText;
    public Text ButtonText;
    public GameObject WarningMessage;
    /// <summary>
    /// Static; Start clears it, so a scene loaded from the pause menu starts unpaused.
    /// </summary>
    public static bool ISPause;
    public GameObject PauseMenu;
    float ScaleBeforePause;

    /// <summary>
    /// The mission starts frozen at timeScale 0 until GoMethod sets it to 1.
    /// </summary>
    void Start()
    {
        PauseMenu.SetActive(false);
        ISPause = false;
        GoMessage.SetActive(true);
        Time.timeScale = 0;
        Info.SetActive(false);
    }
    void Update()
    {
        // Escape toggles pause. It also toggles while an info pop-up has time frozen.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (ISPause)
            {
                Resume();
            }
            else
            {
                Pause();
            }
        }
    }

    void Pause()
    {
        PauseMenu.SetActive(true);
        ScaleBeforePause = Time.timeScale;
        Time.timeScale = 0f;
        ISPause = true;
    }
    /// <summary>
    /// Puts back the timeScale that Pause found, so an open info pop-up stays frozen and an end
    /// screen slowed.
    /// </summary>
    public void Resume()
    {
        PauseMenu.SetActive(false);
        Time.timeScale = ScaleBeforePause;
        ISPause = false;
    }
    public void QuitGame()
    {
        Application.Quit();
    }
    public void BackMethod1()
    {
        Application.Quit();
    }
    public void RepeatMethod()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Marks the mission over, shows the message, stops the car and plays on at half speed.
    /// </summary>
    public void EndGame(string Message)
    {
        End = true;
        MistakeMessage.SetActive(true);
        MistakeText.GetComponent<Text>().text = Message;
        Tocus.GetComponent<SimpleCarController>().Stop1 = true;
        Tocus.GetComponent<SimpleCarController>().Stoper();
        // Half speed, not zero, so the world keeps moving slowly behind the message; a pause stays
        // frozen when a rule calls this again every frame.
        if (!ISPause)
        {
            Time.timeScale = 0.5f;
        }
        // Next picks whether the next-mission button is offered. Only a completed mission sets it
        // true.
        if (!Next)
        {
            NextMissionButton.SetActive(false);
        }
        if (Next)
        {
            NextMissionButton.SetActive(true);
        }
    }

    /// <summary>
    /// Always loads build index 1, whichever mission is running.
    /// </summary>
    public void NextMission()
    {
        SceneManager.LoadScene(1);
    }

    public void WarningMethod(string text)
    {
        WarningMessage.SetActive(true);
        WarningMessage.GetComponent<WarningMessageScript>().Warning(text);
    }

    public void GoMethod()
    {
        Time.timeScale = 1;
    }

    /// <summary>
    /// Freezes time until a button handler such as GoMethod restores timeScale.
    /// </summary>
    public void InfoMassage(string str, string Go)
    {
        InfoText.text = str;
        ButtonText.text = Go;
        Info.SetActive(true);
        Time.timeScale = 0;
    }

}
