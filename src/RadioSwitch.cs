/*
 * PlayingRadio plays this object's clip, then RadioNoise runs 0.3 s later. If isPlay is false,
 * RadioNoise starts the noise and sets isPlay; otherwise it stops the noise and moves this object
 * to layer 0.
 */
using UnityEngine;

public class RadioSwitch : MonoBehaviour
{
    public bool isPlay;
    AudioSource audioSource;
    public AudioSource noiseSound;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void PlayingRadio()
    {
        audioSource.Play();
        Invoke("RadioNoise", 0.3f);
    }

    void RadioNoise()
    {
        if(isPlay == false)
        {
            noiseSound.Play();
            isPlay = true;
        }
        else
        {
            noiseSound.Stop();
            gameObject.layer = 0;
        }
    }
}
