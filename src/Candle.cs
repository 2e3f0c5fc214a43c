/*
 * On pickup, plays a sound, then enables the assigned candle object and destroys this one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Candle : MonoBehaviour
{
    public AudioClip pickupSound;
    public AudioSource audioSource;
    public GameObject candle;




    // Update is called once per frame
    void Update()
    {

    }

    public void GetCandle()
    {
        audioSource.PlayOneShot(pickupSound);

        StartCoroutine("WaitForSelfDestruct");
    }

    IEnumerator WaitForSelfDestruct()
    {
        // Waits exactly pickupSound.length seconds, so the swap happens when the pickup clip ends.
        yield return new WaitForSeconds(pickupSound.length);

        candle.SetActive(true);

        Destroy(this.gameObject);
    }
}
