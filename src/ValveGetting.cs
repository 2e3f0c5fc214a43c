/*
 * Picking up the valve sets the ValveHandle's flag, plays the pickup clip once, then removes this
 * object after the clip's length.
 */
using UnityEngine;

public class ValveGetting : MonoBehaviour
{
    public AudioClip pickupSound;
    public ValveHandle valveH;
    AudioSource audioSource;

    void Start()
    {
        this.audioSource = GetComponent<AudioSource>();
    }

    public void valveget()
    {
        valveH.hasValve = true;
        this.audioSource.PlayOneShot(this.pickupSound);
        StartCoroutine("WaitForSelfDestruct");
    }

    System.Collections.IEnumerator WaitForSelfDestruct() {
        // The wait lets the clip finish, because destroying this object also stops its own
        // AudioSource.
        yield return new WaitForSeconds(this.pickupSound.length);

        Destroy(this.gameObject);
    }
}
