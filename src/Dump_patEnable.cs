/*
 * Each frame it puts this object on layer 0 while pat is enabled or area reports an enemy inside,
 * and on layer 8 otherwise.
 */
using UnityEngine;

public class Dump_patEnable : MonoBehaviour
{
    public Patrol_ver1 pat;
    public dumpster_UnenableArea area;

    void Start()
    {
        
    }

    void Update()
    {
        if (pat.enabled)
        {

            gameObject.layer = 0;
        }
        else if(!pat.enabled && area.enemyAreaIn)
        {

            gameObject.layer = 0;
        }
        else if (!pat.enabled && !area.enemyAreaIn)
        {
            gameObject.layer = 8;
        }
    }
}
