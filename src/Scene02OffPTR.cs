/*
 * On start, disables Patrol on the object returned by FindGameObjectWithTag for the Enemy tag.
 */
using UnityEngine;

public class Scene02OffPTR : MonoBehaviour
{
    void Start()
    {
        GameObject.FindGameObjectWithTag("Enemy").GetComponent<Patrol>().enabled = false;
    }
}
