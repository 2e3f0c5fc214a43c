/*
 * On player entry, freezes the player by disabling the movement, head bob, breathing and footstep
 * components, plays a sound, and slides obj to x -27.36 over one second.
 */
using UnityEngine;

public class ScareTrigger02A1 : MonoBehaviour
{
    public GameObject obj;

    public AudioSource audioSource;
    public AudioClip audioClip;

    public PlayerControllerForMobile playerMobile;
    public FootstepsForMobile stepsMob;
    public HeadbobForMobile headbobMob;
    public ShortnessOfbreathForMobile breathMob;

    void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            playerMobile.enabled = false;
            headbobMob.enabled = false;
            breathMob.enabled = false;
            stepsMob.enabled = false;

            audioSource.PlayOneShot(audioClip);
            iTween.MoveTo(obj, iTween.Hash("x", -27.36, "Time",1));
            // The 1.2 s delay outlasts the 1 s slide, so OnTheCTR re-enables all four components
            // after the slide ends and then destroys this trigger.
            Invoke("OnTheCTR", 1.2f);
        }
    }

    void OnTheCTR()
    {
        playerMobile.enabled = true;
        headbobMob. enabled  = true;
        breathMob.enabled    = true;
        stepsMob.enabled     = true;

        Destroy(gameObject);
    }
}
