/*
 * Same clock-camera flow as StartTheClock but with different field names and no light change:
 * opening hides the mobile controls, UI and interaction and may start the clock and female reveal;
 * closing restores only the controls.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartTheClock1 : MonoBehaviour
{
  public PlayerControllerForMobile playerMob;

  public Image joystickL;
  public Image joystickR;

  public GameObject buttons;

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


public void OnTheClockCam() {
    clockCam.SetActive(true);
    hidebutton.SetActive(true);

    playerMob.enabled = false;
    joystickL.enabled = false;
    joystickR.enabled = false;

    buttons.SetActive(false);

    canvas.SetActive(false);
    interact.enabled = false;

    // The 0.1-second delay and the 3-second FemaleSpown delay rely on Invoke finding these methods
    // by name.
    if(hasSecondHand) {
        Invoke("AttachtoClock", 0.1f);
    }
  }

  public void ClockCamClosing() {
    clockCam.SetActive(false);
    hidebutton.SetActive(false);

    playerMob.enabled = true;
    joystickL.enabled = true;
    joystickR.enabled = true;

    buttons.SetActive(true);

    canvas.SetActive(true);
    interact.enabled = true;
  }

  void AttachtoClock() {
    secondHand.SetActive(true);
    secondHand.GetComponent<AudioSource>().PlayOneShot(audioClip);
    // Enabling clock and activating female are never reversed here, so closing the view leaves
    // them running.
    clock.enabled = true;
    Invoke("FemaleSpown", 3.0f);
  }

  void FemaleSpown()
  {
    female.SetActive(true);
    femaleFX.Play();
  }
}
