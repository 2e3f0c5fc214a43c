/*
 * Fetches this object's NavMeshAgent in Start and each frame sends it to target's current
 * position.
 */
using UnityEngine;
using UnityEngine.AI;

public class GoToNav : MonoBehaviour {
  public Transform target;
  private NavMeshAgent agent;

  void Start ()
  {
    agent = GetComponent<NavMeshAgent>();
  }
  
  void Update ()
  {
    agent.destination = target.transform.position;
  }
}
