/*
 * GetShovel sets the VentCrash shovel flag, plays the pickup clip and destroys this object once
 * the clip has played.
 */
using UnityEngine;
using System.Collections;

public class Shovel : MonoBehaviour {
    public VentCrash ventCrash;
    public AudioClip pickupSound;
    AudioSource audioSource;

    void Start() {

    }

    void Update()
    {

	}

    public void GetShovel()
    {
        // The AudioSource is looked up on each call rather than in Start.
        audioSource = GetComponent<AudioSource>();
        ventCrash.hasShovel = true;
        audioSource.PlayOneShot(pickupSound);
        StartCoroutine("WaitForSelfDestruct");
    }

    IEnumerator WaitForSelfDestruct()
    {
        yield return new WaitForSeconds(pickupSound.length);
        Destroy(gameObject);
    }
}
