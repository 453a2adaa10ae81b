/*
 * Drives two traffic lights with two endless coroutines that toggle the emission keyword on each
 * lamp material and expose red and green state as R, G, R1 and G1. Both loops take 28 seconds and
 * start half a cycle apart. As a result, R and G1 are true over the same 14 seconds, then G and R1
 * over the next 14.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LightManagerScript : MonoBehaviour
{
    public ParticleSystem.EmissionModule emission;
    public Material RLM;
    public Material YLM;
    public Material GLM;
    public Material RLM1;
    public Material YLM1;
    public Material GLM1;
    public bool R;
    public bool G;
    public bool R1;
    public bool G1;
    WaitForSeconds waitTime1 = new WaitForSeconds(1);
    WaitForSeconds waitTime10 = new WaitForSeconds(10);
    WaitForSeconds waitTime4 = new WaitForSeconds(4);

    void Start()
    {
        RLM.EnableKeyword("_EMISSION");
        YLM.DisableKeyword("_EMISSION");
        GLM.DisableKeyword("_EMISSION");
        RLM1.DisableKeyword("_EMISSION");
        YLM1.DisableKeyword("_EMISSION");
        GLM1.EnableKeyword("_EMISSION");
        StartCoroutine(InfiniteLoop());
        StartCoroutine(InfiniteLoop1());
    }


    /// <summary>
    /// WaitForSeconds uses scaled time, so this cycle halts while timeScale is 0 and runs at half
    /// speed after EndGame.
    /// </summary>
    IEnumerator InfiniteLoop()
    {
        while (true)
        {
            RLM.EnableKeyword("_EMISSION");
            R = true;
            // Red alone for 10 s, then with yellow for 4 s; R stays true through both.
            yield return waitTime10;
            YLM.EnableKeyword("_EMISSION");
            yield return waitTime4;
            YLM.DisableKeyword("_EMISSION");
            RLM.DisableKeyword("_EMISSION");
            R = false;
            // Green for 10 s, then blinking off and on over 4 s, with G true throughout.
            GLM.EnableKeyword("_EMISSION");
            G = true;
            yield return waitTime10;
            GLM.DisableKeyword("_EMISSION");
            yield return waitTime1;
            GLM.EnableKeyword("_EMISSION");
            yield return waitTime1;
            GLM.DisableKeyword("_EMISSION");
            yield return waitTime1;
            GLM.EnableKeyword("_EMISSION");
            yield return waitTime1;
            GLM.DisableKeyword("_EMISSION");
            G = false;
        }
    }

    IEnumerator InfiniteLoop1()
    {
        while (true)
        {
            // Same timings in the other order: green and its blink first, then red and yellow.
            GLM1.EnableKeyword("_EMISSION");
            G1 = true;
            yield return waitTime10;
            GLM1.DisableKeyword("_EMISSION");
            yield return waitTime1;
            GLM1.EnableKeyword("_EMISSION");
            yield return waitTime1;
            GLM1.DisableKeyword("_EMISSION");
            yield return waitTime1;
            GLM1.EnableKeyword("_EMISSION");
            yield return waitTime1;
            GLM1.DisableKeyword("_EMISSION");
            G1 = false;
            RLM1.EnableKeyword("_EMISSION");
            R1 = true;
            yield return waitTime10;
            YLM1.EnableKeyword("_EMISSION");
            yield return waitTime4;
            YLM1.DisableKeyword("_EMISSION");
            RLM1.DisableKeyword("_EMISSION");
            R1 = false;
        }
    }
}
