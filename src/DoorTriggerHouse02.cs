/*
 * Runs a timed scare sequence when the player enters. Five doors open one after another with the
 * same sound, with gaps of 0.6, 0.5, 0.4 and 0.4 seconds, each step scheduling the next through
 * Invoke. After the last door, the hidden wall turns off, the main camera is disabled, the female
 * appears and the scare camera is tweened. 1.9 seconds later, the main camera and player controls
 * return, the female's GoToPlayer and invisible components are enabled, and the trigger destroys
 * itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class DoorTriggerHouse02 : MonoBehaviour
{
    public Door door;
    public Door door2;
    public Door door3;
    public Door door4;
    public Door door5;

    public GameObject female; 

    public GameObject hideWall;

    public AudioSource audioSource;
    public AudioClip audioClip;

    public AudioSource scareCamFX;
    public GameObject scareCam;

    public PlayerControllerForMobile playerMob;
    public Image joyL;
    public Image joyR;
    public GameObject buttons;

    public Camera maincam;

    void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            door.open = true;
            audioSource.PlayOneShot(audioClip);

            Invoke("OpenDoor2", 0.6f);

            // Input stays off until EndOfThisEvent, about 4.2 seconds after entry: 0.6 + 0.5 + 0.4
            // + 0.4 + 0.4 + 1.9.
            playerMob.enabled = false;
            joyL.enabled = false;
            joyR.enabled = false;
            buttons.SetActive(false);
        }
    }

    void OpenDoor2()
    {
        door2.open = true;
        audioSource.PlayOneShot(audioClip);

        Invoke("OpenDoor3", 0.5f);

    }

    void OpenDoor3()
    {
        door3.open = true;
        audioSource.PlayOneShot(audioClip);

        Invoke("OpenDoor4", 0.4f);
    }

    void OpenDoor4()
    {
        door4.open = true;
        audioSource.PlayOneShot(audioClip);

        Invoke("OpenDoor5", 0.4f);
    }

    void OpenDoor5()
    {
        door5.open = true;
        audioSource.PlayOneShot(audioClip);

        hideWall.SetActive(false);

        Invoke("CamtoEnemy", 0.4f);
    }

    void CamtoEnemy()
    {
        maincam.enabled = false;

        female.SetActive(true);

        scareCamFX.Play();

        iTween.MoveTo(scareCam, iTween.Hash("x", 30.22011, "y", 1.866, "z", -2.7332, "Time", 1.5f));

        Invoke("EndOfThisEvent", 1.9f);
    }

    void EndOfThisEvent()
    {
        maincam.enabled = true;

        playerMob.enabled = true;
        joyL.enabled = true;
        joyR.enabled = true;
        buttons.SetActive(true);

        scareCam.SetActive(false);

        female.GetComponent<GoToPlayer>().enabled = true;
        female.GetComponent<invisible>().enabled = true;

        Destroy(gameObject);
    }
}
