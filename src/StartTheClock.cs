/*
 * Switches to a close-up clock camera and back: OnTheClockCam hides the mobile controls, UI and
 * interaction, and with a second hand starts the clock and, three seconds later, reveals the
 * female with sound and dimmer light. ClockCamClosing restores the controls only.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartTheClock : MonoBehaviour
{
  public GameObject clockCam;
  public GameObject hidebutton;
  public GameObject canvas;
  public Interact interact;
  public bool hasSecondHand;
  public Clock clock;
  public GameObject secondHand;
  public AudioClip audioClip;
  public GameObject female;
  public AudioSource femaleFX;
  public Light lighting;

  public Image joyL;
  public Image joyR;

  public GameObject buttons;

  public PlayerControllerForMobile playerMob;


public void OnTheClockCam() {
    clockCam.SetActive(true);
    hidebutton.SetActive(true);

    playerMob.enabled = false;
    joyL.enabled = false;
    joyR.enabled = false;
    
    buttons.SetActive(false);
    
    canvas.SetActive(false);
    interact.enabled = false;

    // hasSecondHand is read at each call, so every opening with it set schedules this timed chain
    // again.
    if(hasSecondHand) {
        Invoke("AttachtoClock", 0.1f);
    }
  }

  public void ClockCamClosing() {
    clockCam.SetActive(false);
    hidebutton.SetActive(false);

    playerMob.enabled = true;
    joyL.enabled = true;
    joyR.enabled = true;
    
    buttons.SetActive(true);

    canvas.SetActive(true);
    interact.enabled = true;
  }

  void AttachtoClock() {
    secondHand.SetActive(true);
    secondHand.GetComponent<AudioSource>().PlayOneShot(audioClip);
    clock.enabled = true;
    Invoke("FemaleSpown", 3.0f);
  }

  void FemaleSpown()
  {
    female.SetActive(true);
    femaleFX.Play();
    // Not undone by ClockCamClosing, so the light stays at 0.5.
    lighting.intensity = 0.5f;
  }
}
