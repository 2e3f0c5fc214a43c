/*
 * Switches the player into and out of a fixed close-up view. lookOBJ activates cam1 and the hide
 * button and disables the main camera, mobile controls, joysticks, buttons, character controller,
 * Interact and the Icons object; lookOBJ_Close reverses every one of those changes. Start must run
 * first, because it fetches the Interact component and the Icons object that both methods use.
 */
using UnityEngine;
using UnityEngine.UI;

public class Calender : MonoBehaviour{

    public GameObject mainCam, cam1, hideButton;
    public PlayerControllerForMobile playerMob;
    public Image joystickL, joystickR;
    public GameObject buttons;
    public CharacterController cctr;
    public Interact inter;

    public GameObject icons;

    void Start()
    {
        inter = mainCam.GetComponent<Interact>();

        icons = GameObject.FindGameObjectWithTag("Icons");
    }

    void Update () {
		
	}

    public void lookOBJ()
    {
        hideButton.SetActive(true);

        cam1.SetActive(true);
        mainCam.SetActive(false);

        playerMob.enabled = false;

        joystickL.enabled = false;
        joystickR.enabled = false;

        buttons.SetActive(false);

        cctr.enabled = false;

        inter.enabled = false;

        icons.SetActive(false);
    }

    public void lookOBJ_Close()
    {
        hideButton.SetActive(false);

        cam1.SetActive(false);
        mainCam.SetActive(true);

        playerMob.enabled = true;

        joystickL.enabled = true;
        joystickR.enabled = true;

        buttons.SetActive(true);

        cctr.enabled = true;

        inter.enabled = true;

        icons.SetActive(true);
    }
}
