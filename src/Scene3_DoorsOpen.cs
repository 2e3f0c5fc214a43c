/*
 * Unlocks and opens one door with a sound, 15 s after the player first enters this trigger.
 */
using UnityEngine;

public class Scene3_DoorsOpen : MonoBehaviour
{
    public GameObject door1;
    private Door d1;
    private AudioSource fx1;
    public AudioClip openSound;
    
    void Start()
    {
        // The Door and AudioSource components are read from door1 once here; DoorOpen depends on
        // both.
        d1 = door1.GetComponent<Door>();
        fx1 = door1.GetComponent<AudioSource>();
    }
    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            GetComponent<BoxCollider>().enabled = false;
            // The collider is disabled so that only one delayed opening is ever scheduled.
            Invoke("DoorOpen", 15f);
        }
    }
    private void DoorOpen()
    {
        d1.isLocked = false;
        d1.open = true;
        fx1.PlayOneShot(openSound);
        // Removing the trigger object ends this one-time event.
        Destroy(gameObject);
    }
}
