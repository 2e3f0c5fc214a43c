/*
 * Toggles a desk door between openAngle and closeAngle around its local z axis with iTween. It
 * plays fx when opening and fx2 when closing, from this object's AudioSource.
 */
using UnityEngine;

public class DeskDoor00 : MonoBehaviour
{
    public bool isOpen;
    public float openAngle, closeAngle;

    public GameObject door;

    AudioSource audioSource;
    public AudioClip fx,fx2;


    // Use this for initialization
    void Start()
    {
        // DoorOpen depends on this lookup, so an AudioSource must be on the same GameObject.
        audioSource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void DoorOpen()
    {
        if (isOpen == false)
        {
            isOpen = true;
            audioSource.PlayOneShot(fx);

            iTween.RotateTo(door, iTween.Hash("z", openAngle, "isLocal", true));

        }

        else
        {
            isOpen = false;

            audioSource.PlayOneShot(fx2);

            iTween.RotateTo(door, iTween.Hash("z", closeAngle, "isLocal", true));
        }
    }
}
