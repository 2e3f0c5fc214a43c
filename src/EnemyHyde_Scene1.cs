/*
 * When an Enemy-tagged collider enters, deactivates it and the enemy object and stops the
 * heartbeat. It then destroys this trigger.
 */
using UnityEngine;

public class EnemyHyde_Scene1 : MonoBehaviour
{
    public AudioSource heatbeat;
    public GameObject enemy;

    void OnTriggerEnter(Collider col)
    {
        if(col.tag== "Enemy")
        {
            col.gameObject.SetActive(false);
            heatbeat.Stop();
            enemy.SetActive(false);
            Destroy(gameObject);
        }
    }
}
