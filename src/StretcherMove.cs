/*
 * On player entry, plays OBJ's audio, tweens OBJ to x 29.32, and suspends the movement controller,
 * CharacterController, icons, footsteps, head bob and breathing. After 1 s it restores all of them
 * and destroys this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class StretcherMove : MonoBehaviour
{
    public PlayerControllerForMobile playerMob;
    public Image joystickL;
    public Image joystickR;
    public GameObject buttons;
    public FootstepsForMobile foot;
    public HeadbobForMobile bob;
    public ShortnessOfbreathForMobile breath;

    public GameObject OBJ;
    public CharacterController charactr;
    public GameObject icons;

    void Start()
    {
       
    }

    void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Player")
        {
            // Disabling the collider first stops repeat entries during the 1 s wait from
            // restarting the sequence.
            GetComponent<BoxCollider>().enabled = false;
            OBJ.GetComponent<AudioSource>().Play();
            iTween.MoveTo(OBJ, iTween.Hash("x", 29.32));
            playerMob.enabled = false;
            charactr.enabled = false;
            icons.SetActive(false);
            foot.enabled = false;
            bob.enabled = false;
            breath.enabled = false;
            Invoke("EnablePlayer", 1f);
        }
    }

    /// <summary>
    /// Re-enables the same six items that OnTriggerEnter turned off, so a new item disabled there
    /// must also be restored here.
    /// </summary>
    void EnablePlayer()
    {
        playerMob.enabled = true;
        charactr.enabled = true;
        icons.SetActive(true);
        foot.enabled = true;
        bob.enabled = true;
        breath.enabled = true;

        Destroy(gameObject);
    }
}
