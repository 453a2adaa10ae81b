/*
 * Walks a NavMeshAgent randomly back and forth along the first four children of parentWaypoints,
 * and re-targets the agent every frame.
 */
using UnityEngine;
using UnityEngine.AI;

public class PersonNavigScript : MonoBehaviour
{
    private float minDistance = 1f;
    public Transform parentWaypoints;
    private int i;
    private float r;
    private float a;

    // Start is called before the first frame update
    private NavMeshAgent agent;
    void Start()
    {
        agent = GetComponent < NavMeshAgent> ();
        agent.enabled = true;
    }

    private int randomWaypoint;

    // Update is called once per frame
    void Update()
    {
        // A waypoint counts as reached within minDistance (1 unit). A coin flip then steps forward
        // or back, but index 0 always steps forward, so i never goes negative.
        if (Vector3.Distance(transform.position, parentWaypoints.GetChild(i).transform.position) <= minDistance)
        {
            a = Random.Range(0f, 1f);
            if (0.5 >= a)
            {
                i = i + 1;
            }
            else if (i == 0)
            {
                i = i + 1;
            }
            else
            {
                i = i - 1;
            }
        }

        // Wraps after the fourth waypoint: at child 3 with a = 0.3, i becomes 4 and resets to 0,
        // so only children 0 to 3 are visited.
        if (i == 4) { i = 0; }
        agent.destination = parentWaypoints.GetChild(i).transform.position;

    }
}
