/*
 * A trigger that sets enemyAreaIn when an Enemy-tagged collider enters. It clears the flag on exit
 * only while pat is disabled, so an exit during patrol leaves it true; Dump_patEnable reads it.
 */
using UnityEngine;

public class dumpster_UnenableArea : MonoBehaviour
{
    public GameObject dump;
    public SpawnOBJTrigger spawnTrig;
    public Patrol_ver1 pat;
    public Dump_patEnable patenable;
    public bool raycastHit;
    public bool enemyAreaIn;

    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Enemy")
        {
           enemyAreaIn = true;
        }
    }

    private void OnTriggerExit(Collider coll)
    {
        if (coll.tag == "Enemy" && !pat.enabled)
        {
            enemyAreaIn = false;
        }
    }
}
