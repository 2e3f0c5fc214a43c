/*
 * Shows and hides a paper note. ShowNoteImage_01 plays paperSound, shows the note and hide button,
 * and turns off mobile movement, the joysticks, buttons, icons and Interact; HideNoteImage_01
 * restores them. Each hide also activates docuOBJ4 and closes the door once. Only the first hide
 * schedules next01.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Note_EV_Scene01 : MonoBehaviour
{
    public GameObject note;
    public AudioClip paperSound;
    public GameObject hideButton;

    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    public GameObject Knife;
    public GameObject Icons;
    public Interact interact;

    public Door door;
    public bool doorClosed;

    public GameObject deadmans;
    public AudioSource noiseAudio;

    public RadioSwitch radioSwitch;
    public GameObject docuOBJ4;
    public bool firsthide;

    void Start()
    {
       
    }


    public void ShowNoteImage_01()
    {
        interact.enabled = false;
        GetComponent<AudioSource>().PlayOneShot(paperSound);
        note.SetActive(true);
        joystickL.enabled = false;
        joystickR.enabled = false;
        buttons.SetActive(false);
        playerMob.enabled = false;
        Icons.SetActive(false);
        hideButton.SetActive(true);
    }

    

    public void HideNoteImage_01()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        Icons.SetActive(true);
        GetComponent<AudioSource>().PlayOneShot(paperSound);
        note.SetActive(false);
        interact.enabled = true;
        hideButton.SetActive(false);

        // doorClosed is separate from firsthide: if the door is shut on the first hide, a later
        // hide with it open still closes it once.
        if(door.open && doorClosed==false)
        {
            doorClosed = true;
            door.open = false;
        }

        docuOBJ4.SetActive(true);

        if(firsthide == false)
        {
            firsthide = true;
            Invoke("next01", 0.1f);
        }
    }

    /// <summary>
    /// Starts the noise audio and shows deadmans and Knife. Setting radioSwitch.isPlay makes the
    /// radio's next RadioNoise call take its stop branch.
    /// </summary>
    void next01()
    {
        noiseAudio.Play();
        radioSwitch.isPlay = true;
        deadmans.SetActive(true);
        Knife.SetActive(true);
    }
}
