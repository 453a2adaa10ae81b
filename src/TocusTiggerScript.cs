/*
 * Tracks which tagged road zones the player's trigger overlaps, with one bool per tag, and
 * SimpleCarController.CrossTheLine reads these flags.
 */
using UnityEngine;

public class TocusTiggerScript : MonoBehaviour
{
    public bool INOpS, INSaS, Extreme, Central, Opposite;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "OppositeSide")
        {
            // Opposite always changes together with INOpS.
            INOpS = true;
            Opposite = true;
        }
        if (other.tag == "SameSide")
        {
            INSaS = true;
        }

        if (other.tag == "Extreme")
        {
            Extreme = true;
        }

        if (other.tag == "Central")
        {
            Central = true;
        }
    }

    /// <summary>
    /// Each flag is a single bool, so leaving one zone clears it even if another zone with the same
    /// tag still overlaps.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        if (other.tag == "OppositeSide")
        {
            Opposite = false;
            INOpS = false;
        }
        if (other.tag == "SameSide")
        {
            INSaS = false;
        }

        if (other.tag == "Extreme")
        {
            Extreme = false;
        }

        if (other.tag == "Central")
        {
            Central = false;
        }
    }
}
