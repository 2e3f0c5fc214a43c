/*
 * Drives a door: ChangeDoorState toggles open or tries to unlock it, and Update eases its local Y
 * rotation toward the open or closed angle.
 */
using UnityEngine;

public class Door_S4 : MonoBehaviour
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
  public touchMGR touch;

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
      // A locked door only records the attempt on touch and plays a sound; unlocking with the key
      // still leaves it closed until the next call.
      touch.usedDoor = true;
      PlayLockedDoorSound();
    }
  }

  //play a sound depnding on whether the player has the key or not
  private void PlayLockedDoorSound()
  {
    if (hasKey)
    {
      audioSource.PlayOneShot(unLockSound);
      isLocked = false;
    }
    else
    {
      audioSource.PlayOneShot (lockedDoorSound);
    }
  }

  void Update()
  {
    // Smoothly open and close the door
    if (open)
    {
      Quaternion target = Quaternion.Euler(0, doorOpenAngle, 0);
      // Slerp covers smooth × deltaTime of the remaining angle each frame, about 3.3% at 60 fps
      // with smooth 2, an ease-out that approaches but never exactly reaches the target.
      transform.localRotation = Quaternion.Slerp(transform.localRotation, target, smooth * Time.deltaTime);
    }
    else
    {
      Quaternion target = Quaternion.Euler(0, doorClosedAngle, 0);
      transform.localRotation = Quaternion.Slerp(transform.localRotation, target, smooth * Time.deltaTime);
    }
  }
}
