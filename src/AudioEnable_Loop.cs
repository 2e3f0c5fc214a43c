/*
 * Each time the object is enabled, it plays its AudioSource and then replays it every 30 seconds
 * through an Invoke that reschedules itself.
 */
using UnityEngine;

public class AudioEnable_Loop : MonoBehaviour
{
    AudioSource audioSource;

    private void Start()
    {

    }

    private void Update()
    {
        
    }

    void OnEnable()
    {
        audioSource = gameObject.GetComponent<AudioSource>();

        audioSource.Play();

        Invoke("next",30f);
    }

    void next()
    {
        audioSource.Play();

        Invoke("next", 30f);
    }
}
