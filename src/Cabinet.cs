/*
 * Toggles a cabinet part between two local z rotations with an iTween that lasts smooth seconds,
 * and plays the open or close clip. isOpen records which state was last requested, and
 * CollEnabledOBJ_Cabinet reads it to switch its collider.
 */
using UnityEngine;

public class Cabinet : MonoBehaviour
{
    public bool isOpen; 

    public AudioClip openfx, closefx;
    public float openAngle, closeAngle, smooth;

    public AudioSource audioSource;

    public void Open()
    {
        if (!isOpen)
        {
            iTween.RotateTo(gameObject, iTween.Hash("z", openAngle,"isLocal", true, "time",smooth));
            audioSource.PlayOneShot(openfx);
         
            isOpen = true;

        }

        else
        {
            iTween.RotateTo(gameObject, iTween.Hash("z", closeAngle, "isLocal", true, "time", smooth));
            audioSource.PlayOneShot(closefx);
          
            isOpen = false;
        }
    }
}
