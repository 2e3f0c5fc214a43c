/*
 * BloodDecal activates the bloody room, the female and further scare triggers, and plays a
 * one-shot effect. One second later, PlaySound plays the player's audio and closes and locks the
 * door.
 */
using UnityEngine;

public class ScareTrigger02A2 : MonoBehaviour
{
    public GameObject bloodyRoom;
    public GameObject female;
    public AudioSource fxSource;
    public AudioClip audioclip;
    public GameObject scareTriggers;
    public AudioSource playerFX;

    public Door door;

    public void BloodDecal()
    {
        bloodyRoom.SetActive(true);
        female.SetActive(true);
        scareTriggers.SetActive(true);

        fxSource.PlayOneShot(audioclip);

        Invoke("PlaySound", 1f);
    }

    void PlaySound()
    {
        playerFX.Play();

        door.open = false;
        door.isLocked = true;
    }
}
