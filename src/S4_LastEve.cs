/*
 * Starts the final event when the player walks in: it swaps the player for the event object, turns
 * off the mobile controls and interface, then hands control to susideEve.Act.
 */
using UnityEngine;
using UnityEngine.UI;


public class S4_LastEve : MonoBehaviour
{
    public GameObject player;
    public GameObject eventOBJ;
    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    public Interact interact;
    public GameObject Icons;
    public AudioSource audioSource;
    public Suside susideEve;
    
    void Start()
    {
        
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            // Disabling the trigger first makes the event fire only once.
            GetComponent<BoxCollider>().enabled = false;

            eventOBJ.SetActive(true);
            player.SetActive(false);
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            Icons.SetActive(false);
            susideEve.Act();
        }
    }
}
