/*
 * Plays the assigned AudioSource whenever a collider tagged Player enters this object's trigger.
 */
using UnityEngine;

public class AudioStart : MonoBehaviour
{
    public AudioSource audioSource;
    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            audioSource.Play();
        }
    }
}
