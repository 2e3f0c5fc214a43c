/*
 * Activates the enemy as soon as any one of the three crank tables reports used, then removes this
 * component so it happens only once.
 */
using UnityEngine;

public class S4_02_EnemySpawn : MonoBehaviour
{
    public CrankTable ct1;
    public CrankTable ct2;
    public CrankTable ct3;
    public GameObject enemy;

    void Start()
    {
        
    }

    void Update()
    {
        if(ct1.used || ct2.used || ct3.used){
            Spawn();
        }
    }

    void Spawn()
    {
        enemy.SetActive(true);
        Destroy(this);
    }
}
