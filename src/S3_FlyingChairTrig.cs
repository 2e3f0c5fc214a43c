/*
 * Plays a one-shot chair scare when the player touches this trigger: the chair is tweened toward
 * the player, movement and collision are suspended while the camera tilts, then control is
 * restored. The stages are chained through Invoke delays of 0.16 s, 0.2 s and 0.4 s, so
 * ChairEffect runs about 0.36 s and ChairEffect2 about 0.76 s after contact.
 */
using UnityEngine;
using UnityEngine.UI;

public class S3_FlyingChairTrig : MonoBehaviour
{
    public PlayerControllerForMobile playerMob; //暫定対応
    public FootstepsForMobile foot;

    public GameObject chair;
    public GameObject player;
    public GameObject cam;
    public CharacterController cctr;
    public AudioSource audioS;
    public AudioSource voice;
    public AudioClip fx;
    public AudioClip fx2;
    public AudioClip fx3;

    public BoxCollider enemycol;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    void OnTriggerEnter(Collider coll)
    {   
        //プレイヤー接触時に処理
        if(coll.tag == "Player")
        {
            // The trigger is disabled first so the sequence cannot restart while it runs.
            GetComponent<BoxCollider>().enabled = false;

            foot.enabled = false;
            // The footsteps and the enemy collider stay off until ChairEffect2 turns them back on.
            enemycol.enabled = false;
            
            audioS.PlayOneShot (fx);

            //椅子移動
            iTween.MoveTo(chair, iTween.Hash("isLocal", true, "x", -50.68, "y", 1.39, "z", -48.44, "time", 0.4));
            iTween.RotateTo(chair, iTween.Hash("isLocal", true, "x", -51.17,"y", 251.441, "z", 29.79, "time", 0.4));
            Invoke("ChairEffect00", 0.16f);
        }
    }
    void ChairEffect00()
    {
        playerMob.enabled = false; //暫定対応
        // Turning off movement input and the CharacterController keeps the player in place while
        // the camera tilts.
        cctr.enabled = false;

        Invoke("ChairEffect", 0.2f);
    }
    void ChairEffect()
    {
        audioS.PlayOneShot (fx2);
        voice.PlayOneShot (fx3);

        //カメラ回転
        iTween.RotateTo(cam, iTween.Hash("isLocal", true, "x", 35.589, "y", 9.298, "z", 20.332, "time", 0.4));

        //椅子移動
        iTween.MoveTo(chair, iTween.Hash("isLocal", true, "x", -51.36, "y", 1.2, "time", 0.8));
        iTween.RotateTo(chair, iTween.Hash("isLocal", true, "x", 4.195, "y", -151.29, "z", -90, "time", 0.8));
        
        Invoke("ChairEffect2", 0.4f);
    }

    void ChairEffect2()
    {
        iTween.RotateTo(cam, iTween.Hash("isLocal", true, "x", 0, "y", 0, "z", 0, "time", 0.6));
        foot.enabled = true;
        playerMob.enabled = true;
        cctr.enabled = true;
        enemycol.enabled = true;

        // Removes only this component, so the trigger never fires again.
        Destroy(this);
    }
}
