/*
 * Shows and hides a note on mobile and suspends player control while it is open. Start finds the
 * audio source, icons, Interact script, button group and both joystick images by tag, so it must
 * run before either method is called. ShowNoteImage turns these off and shows the note and its
 * hide button, and HideNoteImage turns them back on.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoteForMobile : MonoBehaviour {
    public GameObject note;
    public AudioClip paperSound;
    public GameObject hideButton;
    public PlayerControllerForMobile playerMob;
    GameObject Icons;
    Interact interact;
    AudioSource audioSource;
    GameObject buttons;
    Image joystickL;
    Image joystickR;

    void Start() {
      // The paper sound plays from the AudioSource on the tagged manager object, not from one on
      // this note.
      audioSource = GameObject.FindGameObjectWithTag("DocumentMGR").GetComponent<AudioSource>();
      Icons = GameObject.FindGameObjectWithTag("Icons");
      interact = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Interact>();
      buttons = GameObject.FindGameObjectWithTag("MB");
      joystickL = GameObject.FindGameObjectWithTag("MJL").GetComponent<Image>();
      joystickR = GameObject.FindGameObjectWithTag("MJR").GetComponent<Image>();
    }

    public void ShowNoteImage() {
      interact.enabled = false;
      audioSource.PlayOneShot(paperSound);   
      note.SetActive(true);
      playerMob.enabled = false;
      // Disabling only the Image components hides the joysticks while their objects stay active.
      joystickL.enabled = false;
      joystickR.enabled = false;
      buttons.SetActive(false);
      Icons.SetActive(false);
      hideButton.SetActive(true);
    }

    public void HideNoteImage() {
      playerMob.enabled = true;
      joystickL.enabled = true;
      joystickR.enabled = true;
      buttons.SetActive(true);
      Icons.SetActive(true);
      audioSource.PlayOneShot(paperSound);   
      note.SetActive(false);
      interact.enabled = true;
      hideButton.SetActive(false);
    }
}
