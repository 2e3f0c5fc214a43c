/*
 * Enables the Patrol component when the player enters; this trigger stays in place.
 */
using UnityEngine;

public class ScareManMoveStart : MonoBehaviour
{
    public Patrol patrol;

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            patrol.enabled = true;
        }
    }
}
