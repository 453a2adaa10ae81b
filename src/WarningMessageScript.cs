/*
 * Writes the warning into this object's own Text component, not WarningT, and plays
 * WarningAnimation. EndAnim deactivates the object again.
 */
using UnityEngine;
using UnityEngine.UI;

public class WarningMessageScript : MonoBehaviour
{
    public Animation WarningAnimation;
    public Text WarningT;
    void Start()
    {
        
    }
    public void Warning (string W)
    {
        GetComponent<Text>().text = W;
        WarningAnimation.Play();
    }
    public void EndAnim()
    {
        gameObject.SetActive(false);
    }
}
