/*
 * Player contact is handled in two strikes: the first hit plays a sound and re-arms the trigger a
 * second later, and the second hit calls the dying routine.
 */
using UnityEngine;

public class Scene3_EnemyColl_deth : MonoBehaviour
{
    public bool fs;
    private AudioSource audioSource;
    private BoxCollider coll;
    public Dying_Scene3 dyingCode;

    void OnEnable()
    {
        coll = GetComponent<BoxCollider>();
        audioSource = GetComponent<AudioSource>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // Disabling the collider stops repeated triggers while the delayed Damege call is
            // pending.
            coll.enabled = false;
            Invoke("Damege", 0.2f);
        }
    }

    void Damege()
    {
        if (!fs)
        {
            fs = true;
            audioSource.Play();
            Invoke("CollEnable", 1f);
        }
        else if (fs)
        {
            dyingCode.Dying();
        }
    }

    void CollEnable()
    {
        coll.enabled = true;
    }
}
