/*
 * Entering this trigger starts the ending sequence: it turns off the player's mobile controls, UI
 * and sound scripts and shows a black image. After 1.2 seconds it swaps the player and an enemy
 * out for the event camera and light, then starts the ending event.
 */
using UnityEngine;
using UnityEngine.UI;

public class Scene3_To_End_Trigger : MonoBehaviour
{
    public Scene3__EndingEvent endEve;
    public GameObject player;
    public GameObject mainCam;
    public GameObject eventCam;
    public GameObject dlight;
    public GameObject hideEnemy;
    public GameObject icons;

    public PlayerControllerForMobile playerMob;

    public Image joystickL;
    public Image joystickR;

    public GameObject buttons;
    public GameObject blackIMG;
    public FootstepsForMobile foot;
    public ShortnessOfbreathForMobile breath;

    public Scene3__EndingEvent eve;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // Turning off this trigger's own collider keeps the sequence from running twice.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            icons.SetActive(false);
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            foot.enabled = false;
            breath.enabled = false;
            blackIMG.SetActive(true);
            Invoke("next", 1.2f);
        }
    }

    void next()
    {
        // Runs 1.2 s after the trigger; hiding the black image and swapping the camera and light
        // happen in the same frame.
        blackIMG.SetActive(false);
        dlight.SetActive(true);
        eventCam.SetActive(true);
        player.SetActive(false);
        hideEnemy.SetActive(false);
        eve.EventStart();
    }
}
