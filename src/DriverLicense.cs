/*
 * Shows and hides a note on screen. ShowLicenseImage disables interaction, movement, joysticks,
 * buttons and icons, shows the note and a hide button, and swaps showOBJ in for hideOBJ.
 * HideLicenseImage restores controls and interaction and hides the note and the button. Both
 * methods play the paper sound through this object's AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;

public class DriverLicense : MonoBehaviour
{
    public GameObject note;
    public AudioClip paperSound;
    public GameObject hideButton;
    public GameObject Icons;

    public Interact interact;

    public GameObject showOBJ;
    public GameObject hideOBJ;

    public Image joyL;
    public Image joyR;
    public GameObject buttons;
    public PlayerControllerForMobile playerMob;

    public void ShowLicenseImage()
    {
        interact.enabled = false;
        GetComponent<AudioSource>().PlayOneShot(paperSound);

        note.SetActive(true);
        joyL.enabled = false;
        joyR.enabled = false;
        playerMob.enabled = false;
        buttons.SetActive(false);
        Icons.SetActive(false);
        hideButton.SetActive(true);

        showOBJ.SetActive(true);
        hideOBJ.SetActive(false);
    }

    public void HideLicenseImage()
    {
        joyL.enabled = true;
        joyR.enabled = true;
        playerMob.enabled = true;
        buttons.SetActive(true);
        Icons.SetActive(true);
        GetComponent<AudioSource>().PlayOneShot(paperSound);

        note.SetActive(false);
        interact.enabled = true;
        // showOBJ and hideOBJ are left as set, so their swap persists after hiding.
        hideButton.SetActive(false);
    }
}
