using UnityEngine;

/// <summary>
/// The breathing sound on this object plays while this is enabled.
/// </summary>
public class ShortnessOfbreathForMobile : MonoBehaviour
{
    AudioSource audioSource;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

    void OnEnable()
    {
        audioSource.Play();
    }

    void OnDisable()
    {
        audioSource.Stop();
    }
}
