/*
 * Holds only empty Start and Update methods, so it changes nothing.
 */
using UnityEngine;

public class EndOfRoadScript : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
