/*
 * When the player first enters, disables its own BoxCollider so it cannot fire again, slides
 * wheelChair to local z -2 over 2.2 seconds and plays clip once through the wheelchair's
 * AudioSource.
 */
using UnityEngine;

public class Scene4_Trig_WheelChair : MonoBehaviour {

    public GameObject wheelChair;
    //オーディオソース
    private AudioSource fx;
    public AudioClip clip;

    // Use this for initialization
    void Start () {
        // fx is read from wheelChair here, so wheelChair needs an AudioSource.
        fx = wheelChair.GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update () {

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            GetComponent<BoxCollider>().enabled = false;
            iTween.MoveTo(wheelChair, iTween.Hash("z", -2, "isLocal", true, "time", 2.2f));
            fx.PlayOneShot(clip);
        }
    }
}
