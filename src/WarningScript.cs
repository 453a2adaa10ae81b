using UnityEngine;

public class WarningScript : MonoBehaviour
{
    public Animation WarningAnimation;


    // Start is called before the first frame update
    void Start()
    {
        // The display starts hidden on its first frame.
        this.gameObject.SetActive(false);
    }


    public void Warning()
    {
        this.gameObject.SetActive(true);
        WarningAnimation.Play();
    }
    public void EndAnim()
    {
        // Deactivates the whole display object, not only this component.
        this.gameObject.SetActive(false);

    }
}
