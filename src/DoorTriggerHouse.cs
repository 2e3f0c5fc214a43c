/*
 * On player entry, the door opens and a sound plays once, then this trigger destroys itself so it
 * does not fire again.
 */
using UnityEngine;

public class DoorTriggerHouse : MonoBehaviour
{
    public Door door;

    public AudioSource audioSource;
    public AudioClip audioClip;

    void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            door.open = true;
            audioSource.PlayOneShot(audioClip);

            Destroy(gameObject);
        }
    }
}
