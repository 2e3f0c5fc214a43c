/*
 * When a collider tagged Player enters the trigger, it switches off the mobile controls, the UI
 * and the cam object, then activates pk.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeadTrigger00 : MonoBehaviour
{
    public GameObject cam;
    public GameObject icons;
    public GameObject pk;
    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;

    
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Player")
        {
           // A BoxCollider must be on this object, and switching it off makes the trigger fire
           // once.
           gameObject.GetComponent<BoxCollider>().enabled = false;
            joystickL.enabled = false;
            joystickR.enabled = false;
            buttons.SetActive(false);
            playerMob.enabled = false;
            icons.SetActive(false);
            cam.SetActive(false);
            pk.SetActive(true);
        }
    }
}
