using UnityEngine;
using UnityEngine.AI;

public class Patrol : MonoBehaviour
{
    public Transform[] points;
    private int destPoint = 0;
    private NavMeshAgent agent;

    void Awake()
    {
        agent = GetComponent<NavMeshAgent>();
    }

    // Each time the patrol is turned back on, it heads for its next waypoint.
    void OnEnable()
    {
        GotoNextPoint();
    }

    // Turned off, the patrol leaves its agent without a destination.
    void OnDisable()
    {
        agent.ResetPath();
    }

    void GotoNextPoint()
    {
        if (points.Length == 0)
        {
            return;
        }

        agent.destination = points[destPoint].position;
        destPoint = (destPoint + 1) % points.Length;
    }

    void Update()
    {
        // The next waypoint is chosen once the agent is within its stopping distance of the current one.
        if (agent.remainingDistance < agent.stoppingDistance + 0.5f)
        {
            GotoNextPoint();
        }
    }
}
