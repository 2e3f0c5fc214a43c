/*
 * Picking up this item flags the clock's second hand as found, plays the pickup clip, and destroys
 * the object once the clip has finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SCHand_Get : MonoBehaviour
{
    public StartTheClock1 clock;
    public AudioClip pickupSound;
    private AudioSource audioSource;

    // Use this for initialization
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void GetItem()
    {
        clock.hasSecondHand = true;
        audioSource.PlayOneShot(pickupSound);
        StartCoroutine("WaitForSelfDestruct");
    }

    private IEnumerator WaitForSelfDestruct()
    {
        // Waiting the clip's length lets PlayOneShot finish before Destroy removes this object and
        // its AudioSource.
        yield return new WaitForSeconds(pickupSound.length);
        Destroy(gameObject);
    }
}
