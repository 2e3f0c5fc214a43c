/*
 * Ends a chase once the player stays outside this trigger: currentScore grows while unseen, is
 * zeroed while seen, and at maxScore the enemy returns to patrol.
 */
using UnityEngine;
using UnityEngine.AI;

public class ChaseOff : MonoBehaviour
{
  public bool inSight;
  public float currentScore;
  public float maxScore = 2.2f;
  public Chasing chasing;
  public Patrol patrol;
  public NavMeshAgent agent;
  public float walkSpeed = 1f;
  public EnemyManager enemyMgr;
  public float Renge;

  public void OnTriggerEnter(Collider other)
  {
    if(other.tag == "Player") {
      inSight = true;
    }
  }

  public void OnTriggerExit(Collider other)
  {
    if(other.tag == "Player") {
      inSight = false;
    }
  }

  void Update()
  {
    // Out of sight the score gains deltaTime twice per frame, about 0.033 at 60 fps, so maxScore
    // 2.2 is reached in roughly 1.1 seconds.
    currentScore = Mathf.Clamp(currentScore + Time.deltaTime, 0f, maxScore);
    
    if(!inSight) {
      currentScore += Time.deltaTime;
    }
    
    if(currentScore >= maxScore) {
      GotoPatrol();
    }

    // Sight resets after the check, so visible frames never reach maxScore.
    if(inSight) {
      currentScore = 0f;
    }
    
  }

  /// <summary>
  /// Acts only while chasing is on; deactivating this GameObject stops these checks until something
  /// reactivates it.
  /// </summary>
  void GotoPatrol() {
    if(chasing.enabled == true) 
    {
      agent.speed = walkSpeed;
      agent.stoppingDistance = Renge;
      enemyMgr.nearTheEnemy = false;
      chasing.enabled = false;
      patrol.enabled = true;
      this.gameObject.SetActive(false);
    }
  }
}
