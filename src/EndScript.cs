/*
 * Keeps end true while an object tagged Bot is inside this trigger and endP true while the player
 * is inside. Each flag is cleared when that object leaves.
 */
using UnityEngine;

public class EndScript : MonoBehaviour
{
    public bool end;
    public bool endP;

    void OnTriggerEnter(Collider other)
    {
        if (other.tag== "Bot")
        {
            end = true;
        }
        if(other.tag == "Player")
        {
            endP = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Bot")
        {
            end = false;
        }
        if (other.tag == "Player")
        {
            endP = false;
        }
    }
}
