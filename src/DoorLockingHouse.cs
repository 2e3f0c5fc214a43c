/*
 * On player entry, the door closes with smooth 5 and locks, a sound plays, and the trigger
 * destroys itself, so later entries do nothing.
 */
using UnityEngine;

public class DoorLockingHouse : MonoBehaviour
{
    public Door door;

    public AudioSource audioSource;
    public AudioClip fx;

    void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Player")
        {
            door.smooth = 5.0f;
            door.open = false;
            audioSource.PlayOneShot(fx);

            door.isLocked = true;

            Destroy(this.gameObject);
        }
    }
}
