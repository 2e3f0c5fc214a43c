/*
 * Picking up the hand sets the clock's flag, plays the pickup sound and then removes this object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GetTheSecondHand : MonoBehaviour {

    public StartTheClock startTheClock;
    public AudioClip pickupSound;

    public void SecondHand() {
        //파편 소리 나오고
        startTheClock.hasSecondHand = true;
        GetComponent<AudioSource>().PlayOneShot(pickupSound);
        StartCoroutine("WaitForSelfDestruct");
    }

    IEnumerator WaitForSelfDestruct() {
        // Waiting for the clip's length lets the sound finish before Destroy removes the object
        // that plays it.
        yield return new WaitForSeconds(pickupSound.length);
        Destroy(this.gameObject);
    }
}
