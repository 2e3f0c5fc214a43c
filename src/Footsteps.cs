using UnityEngine;

public class Footsteps : MonoBehaviour
{
    AudioSource audioSource;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

    /// <summary>
    /// The source's clip is the step sound: it plays while the player walks and stops when the
    /// player stands.
    /// </summary>
    void Update()
    {
        bool walking = Input.GetAxis("Horizontal") != 0 || Input.GetAxis("Vertical") != 0;
        if (walking && !audioSource.isPlaying)
        {
            audioSource.Play();
        }
        else if (!walking && audioSource.isPlaying)
        {
            audioSource.Stop();
        }
    }
}
