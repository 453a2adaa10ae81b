/*
 * Holds only empty Start and Update methods, so it changes nothing.
 */
using UnityEngine;

public class LeftTurnScr : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
