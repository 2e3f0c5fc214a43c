/*
 * When the player enters, activates the assigned object and removes this one-shot trigger.
 */
using UnityEngine;

public class BaBaSpown : MonoBehaviour
{
    public GameObject baba;
    void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Player")
        {
            baba.SetActive(true);
            Destroy(gameObject);
        }
    }
}
