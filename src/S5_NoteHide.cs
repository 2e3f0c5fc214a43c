/*
 * Closes the note view: it restores the mobile controls, icons and interaction, plays the paper
 * sound, hides the note and its button, and marks the note as used on touchMGR.
 */
using UnityEngine;
using UnityEngine.UI;

public class S5_NoteHide : MonoBehaviour
{
    public GameObject note;
    public AudioClip paperSound;
    public GameObject hideButton;
    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    public touchMGR touch;
    public GameObject Icons;
    public Interact interact;
    public AudioSource audioSource;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void HideNoteImage()
    {
        playerMob.enabled = true;
        joystickL.enabled = true;
        joystickR.enabled = true;
        buttons.SetActive(true);
        Icons.SetActive(true);
        audioSource.PlayOneShot(paperSound);
        note.SetActive(false);
        interact.enabled = true;
        hideButton.SetActive(false);
        // Records that the note was read, so touchMGR can tell.
        touch.usedNote = true;
    }
}
