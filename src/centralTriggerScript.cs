/*
 * Tracks whether an object tagged Bot and the player are inside this trigger, as BotIN and CarIN.
 * Each flag is set when its tag enters and cleared when it leaves.
 */
using UnityEngine;

public class centralTriggerScript : MonoBehaviour
{
    public bool BotIN;
    public bool CarIN;
    void Start()
    {
        BotIN = false;
        CarIN = false;
    }

    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Bot")
        {
            BotIN = true;
        }
        if (other.tag=="Player")
        {
            CarIN = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Bot")
        {
            BotIN = false;
        }
        if (other.tag == "Player")
        {
            CarIN = false;
        }
    }
}
