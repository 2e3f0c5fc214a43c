/*
 * Each frame, points the agent's destination at the target's current position.
 */
using UnityEngine;
using UnityEngine.AI;

public class Chasing : MonoBehaviour
{
   public NavMeshAgent agent;
   public Transform target;

   void Update ()
   {
     agent.destination = target.transform.position;
   }
}
