using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Wrench : MonoBehaviour
{
    public VentCrash ventCrash;

    public AudioClip pickupSound;
    AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void GetWrench()
    {
        // GetWrench needs an AudioSource on this object.
        audioSource = GetComponent<AudioSource>();

        ventCrash.hasWrench = true;
        audioSource.PlayOneShot(pickupSound);

        StartCoroutine("WaitForSelfDestruct");
    }

    private IEnumerator WaitForSelfDestruct()
    {
        // Waiting for the clip length keeps the pickup sound from being cut off, since it plays on
        // this object.
        yield return new WaitForSeconds(pickupSound.length);
        Destroy(gameObject);
    }
}
