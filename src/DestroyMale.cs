/*
 * When an Enemy-tagged collider enters, both the Male object and this trigger are destroyed.
 */
using UnityEngine;

public class DestroyMale : MonoBehaviour
{
    public GameObject Male;

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Enemy")
        {
            Destroy(Male);
            Destroy(gameObject);
        }
    }
}
