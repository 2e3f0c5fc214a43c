/*
 * Shows and hides a paper note. ShowNoteImage_02 plays paperSound, shows the note and hide button,
 * and disables mobile movement, the joysticks, buttons, icons and Interact; HideNoteImage_02
 * restores them all. Only the first hide also triggers an event: it deactivates fire, activates
 * the filter canvas, the female trigger and the enemy, and closes the door if it is open.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Note_EV2_Scene01 : MonoBehaviour
{
    public GameObject note;
    public AudioClip paperSound;
    public GameObject hideButton;

    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    public GameObject Icons;
    public Interact interact;

    public Door door;
    public bool doorClosed;

    public GameObject filterCanvas;
    public GameObject femaleTrig;

    public GameObject fire;
    public GameObject enemy;
    public bool firstHide;

    void Start()
    {
       
    }


    public void ShowNoteImage_02()
    {
        interact.enabled = false; 
        GetComponent<AudioSource>().PlayOneShot(paperSound);
        note.SetActive(true);
        playerMob.enabled = false;
        joystickL.enabled = false;
        joystickR.enabled = false;
        buttons.SetActive(false);
        Icons.SetActive(false);
        hideButton.SetActive(true);
    }



    public void HideNoteImage_02()
    {
        GetComponent<AudioSource>().PlayOneShot(paperSound);
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        Icons.SetActive(true);
        note.SetActive(false);
        interact.enabled = true;
        hideButton.SetActive(false);

        // firstHide guards the event so that later readings of the note only restore the controls.
        if (firstHide==false)
        {
            firstHide = true;
            fire.SetActive(false);
            filterCanvas.SetActive(true);
            femaleTrig.SetActive(true);
            enemy.SetActive(true);

            // This sits inside the first-hide block, so if the door is already shut then, it is
            // never closed here later.
            if (door.open && doorClosed == false)
            {
                doorClosed = true;
                door.open = false;
            }
        }
    }
}
