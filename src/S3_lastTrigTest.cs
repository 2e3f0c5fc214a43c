/*
 * Pressing the 1 key starts the ending event through eve without touching any trigger, after
 * hiding the player, the icons and the hidden enemy and switching on the event camera and light.
 */
using UnityEngine;

public class S3_lastTrigTest : MonoBehaviour
{
    public Scene3__EndingEvent endEve;
    public GameObject player;
    public GameObject mainCam;
    public GameObject eventCam;
    public GameObject dlight;
    public GameObject hideEnemy;
    GameObject icons;

    public PlayerController pctr;

    public Scene3__EndingEvent eve;

    void Start()
    {
        icons = GameObject.FindGameObjectWithTag("Icons");
    }

    void Update()
    {
        if (Input.GetKeyDown("1"))
        {
            // Update keeps polling after this, so each further press repeats these steps.
            GetComponent<BoxCollider>().enabled = false;
            icons.SetActive(false);
            dlight.SetActive(true);
            eventCam.SetActive(true);
            player.SetActive(false);
            hideEnemy.SetActive(false);

            eve.EventStart();
        }
    }
}
