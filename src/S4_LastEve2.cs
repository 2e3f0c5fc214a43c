/*
 * Same one-shot trigger as S4_LastEve: it hides the player and all mobile controls and shows the
 * event object, but it continues with susideEve.Act2_2 instead of Act.
 */
using UnityEngine;
using UnityEngine.UI;


public class S4_LastEve2 : MonoBehaviour
{
    public GameObject player;
    public GameObject eventOBJ;
    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    public Interact interact;
    public GameObject Icons;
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
            // Turning the collider off keeps later entries from starting the event again.
            GetComponent<BoxCollider>().enabled = false;

            eventOBJ.SetActive(true);
            player.SetActive(false);
            playerMob.enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            interact.enabled = false;
            Icons.SetActive(false);
            susideEve.Act2_2();
        }
    }
}
