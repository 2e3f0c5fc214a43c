/*
 * UnlockDoor1 marks one door as keyed, opens another, activates two objects and plays the pickup
 * clip, then destroys this object once the clip ends.
 */
using UnityEngine;
using System.Collections;

public class Key02A : MonoBehaviour {
    public Door myDoor;
    public Door forEnemyDoor;
    public AudioClip pickupSound;
    AudioSource audioSource;
    public GameObject man;
    public GameObject moveStartcol;

    void Start() {
        audioSource = GetComponent<AudioSource>();
    }


    public void UnlockDoor1()
    {
        myDoor.hasKey = true;
        audioSource.PlayOneShot(pickupSound);
        man.SetActive(true);
        moveStartcol.SetActive(true);
        forEnemyDoor.open = true;
        StartCoroutine("WaitForSelfDestruct");
    }

    IEnumerator WaitForSelfDestruct()
    {
        // Waiting for the clip's length lets the sound finish before this object's AudioSource is
        // destroyed.
        yield return new WaitForSeconds(pickupSound.length);
        Destroy(gameObject);
    }
}
