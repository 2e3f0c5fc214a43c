/*
 * Each frame re-aims the agent at the target, so its path follows a moving player.
 */
using UnityEngine;
using UnityEngine.AI;

public class GoToPlayer : MonoBehaviour {

    public Transform target;
    public NavMeshAgent agent;
    public bool chasing;

    void Update () {
        agent.destination = target.transform.position;      
    }
}
