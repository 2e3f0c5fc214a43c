/*
 * Each frame, casts a ray of length renge along this object's forward axis. It calls mgr.Chasing
 * on every frame that the nearest hit is tagged Player, so anything closer than the player blocks
 * detection.
 */
using UnityEngine;

public class NewRay : MonoBehaviour
{
    public EnemyManager_Scene1 mgr;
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
                mgr.Chasing();
            }
           
        }
    }
}
