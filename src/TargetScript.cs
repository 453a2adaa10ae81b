/*
 * Tracks whether the player has left this target, and plays its animation until RouteScript on
 * Tocus reports through Next1 that the player is inside the inner target.
 */
using UnityEngine;

public class TargetScript : MonoBehaviour
{
    public bool Out;
    public GameObject Target, Target1;
    public Animation anim;
    public GameObject Tocus;
    // Update is called once per frame
    void Update()
    {
        ISOn();
    }

    public void ISOn()
    {
        if (Tocus.GetComponent<RouteScript>().Next1 == true)
        {
            anim.Stop();
        }
        else
        {
            anim.Play();
        }

    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            // Out becomes true only on exit, and entering or staying resets it, so it means the
            // player has left and not come back.
            Out = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Out = false;
        }
    }

    void OnTriggerStay(Collider other)
    {
        if (other.tag == "Player")
        {
            Out = false;
        }
    }
    
}
