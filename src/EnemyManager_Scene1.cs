using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Starts the scene-1 chase; ChaseOff undoes it when the player gets away.
/// </summary>
public class EnemyManager_Scene1 : MonoBehaviour
{
    public Patrol patrol;
    public Chasing chasing;
    public NavMeshAgent agent;
    public float chaseSpeed = 2f;
    public EnemyManager enemyMgr;
    public ChaseOff chaseOff;

    public void Chasing()
    {
        patrol.enabled = false;
        chasing.enabled = true;
        agent.speed = chaseSpeed;
        enemyMgr.nearTheEnemy = true;
        // ChaseOff deactivates itself when it gives up, so each chase brings it back with a
        // fresh score.
        chaseOff.currentScore = 0f;
        chaseOff.gameObject.SetActive(true);
    }
}
