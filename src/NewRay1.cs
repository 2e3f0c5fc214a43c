/*
 * Each frame, casts a forward ray of length renge. When the nearest hit is tagged Player, it sets
 * dumpeEnable.raycastHit and calls mgr.Chasing.
 */
using UnityEngine;

public class NewRay1 : MonoBehaviour
{
    public EnemyManager_Scene2 mgr;
    public dumpster_UnenableArea dumpeEnable;

    public float renge = 10f; // RayCast 범위

    void Update()
    {
        var fwd = transform.TransformDirection(Vector3.forward);
        Debug.DrawRay(transform.position, fwd * renge, Color.green);
        RaycastHit hit;
        if (Physics.Raycast(transform.position, fwd, out hit, renge))
        {
            if (hit.collider.CompareTag("Player"))
            {
                print("HIT");
                // Only ever set to true here, so a single sighting leaves it set.
                dumpeEnable.raycastHit = true;
                mgr.Chasing();
            }

        }
    }
}
