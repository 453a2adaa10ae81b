using UnityEngine;

public class Target1Script : MonoBehaviour
{
    public bool Yes;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    
    /// <summary>
    /// OnTriggerStay sets Yes again while the player stays inside, so it recovers from missed enter
    /// events.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            Yes = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            Yes = false;
        }
    }
    
}
