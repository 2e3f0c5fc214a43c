/*
 * When an Enemy-tagged collider enters, the door closes and locks, and both the enemy and this
 * trigger are destroyed.
 */
using UnityEngine;

public class EnemyBreak02A1 : MonoBehaviour
{
    public GameObject enemy;
    public Door door;

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Enemy")
        {
            door.open = false;
            door.isLocked = true;

            Destroy(enemy);
            Destroy(gameObject);
        }
    }
}
