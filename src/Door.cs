/*
 * Swings a door about its local Y axis. ChangeDoorState, called when the player uses the door,
 * toggles open if the door is unlocked. If it is locked, the call either unlocks it when hasKey is
 * set or plays the locked sound. Update eases the rotation toward the open or closed angle every
 * frame.
 */
using UnityEngine;

public class Door : MonoBehaviour
{
    public bool open;
    public float doorOpenAngle = 90f;
    public float doorClosedAngle = 0.0f;
    public float smooth = 2f;

    private AudioSource audioSource;
    public AudioClip openingSound;
    public AudioClip lockedDoorSound;
    public AudioClip unLockSound;
    public bool isLocked;
    public bool hasKey;

    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    //Open and close by interaction
    public void ChangeDoorState()
    {
        if (!isLocked)
        {
            open = !open;
            if (audioSource != null)
            {
                audioSource.PlayOneShot(openingSound);
            }
        }
        else
        {
            PlayLockedDoorSound();
        }
    }

    //play a sound depending on whether the player has the key or not
    private void PlayLockedDoorSound()
    {
        if (hasKey)
        {
            audioSource.PlayOneShot(unLockSound);
            // Unlocking leaves open false, so the door opens only on the next call.
            isLocked = false;
        }
        else
        {
            audioSource.PlayOneShot(lockedDoorSound);
        }
    }

    void Update()
    {
        // Smoothly open and close the door
        if (open)
        {
            Quaternion target = Quaternion.Euler(0, doorOpenAngle, 0);
            // The fraction smooth*deltaTime, 2/60 at 60 fps, covers a thirtieth of the remaining
            // angle each frame, so the door slows as it nears its target.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, target, smooth * Time.deltaTime);
        }
        else
        {
            Quaternion target = Quaternion.Euler(0, doorClosedAngle, 0);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, target, smooth * Time.deltaTime);
        }
    }
}
