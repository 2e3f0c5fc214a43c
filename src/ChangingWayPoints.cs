/*
 * Hands the agent from patrolling to chasing when the player enters this trigger while patrol is
 * enabled.
 */
using UnityEngine;
using UnityEngine.AI;

//このスクリプトはタグがプレイヤーに接触したら実行される
public class ChangingWayPoints : MonoBehaviour
{
  public NavMeshAgent agent;
  public Patrol patrol;
  public GoToPlayer goToPlayer;
  public ChaseOff chaseOff;
  public float toChaseSpeed = 0.8f; // 0.8
  public float toChaseAccel = 4f; // 4.0


  void Start()
  {

  }

  void OnTriggerEnter(Collider col)
  {
    // Checking patrol.enabled ignores re-entries during a chase; chaseOff is disabled too, so its
    // give-up timer does not run here.
    if(col.tag == "Player" && patrol.enabled == true) {
      patrol.enabled = false;
      chaseOff.enabled = false;
      agent.speed = toChaseSpeed;
      agent.acceleration = toChaseAccel;
      goToPlayer.enabled = true;
    }
  }


  void Update()
  {

  }
}
