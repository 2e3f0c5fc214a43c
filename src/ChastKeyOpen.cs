/*
 * Pressing the O key, or calling Open, turns keytag to local z -90 over half a second, then turns
 * this object to local z -80 and removes this component.
 */
using UnityEngine;

public class ChastKeyOpen : MonoBehaviour
{
    public GameObject keytag;

    public AudioClip fx;
    public AudioClip fx2;

    AudioSource aSource;

    void Start()
    {
        aSource = GetComponent<AudioSource>();
    }
    void Update()
    {
        if (Input.GetKeyDown("o"))
        {
            Open();
        }
    }

    public void Open()
    {
        iTween.RotateTo(keytag, iTween.Hash("isLocal", true, "z", -90, "time", 0.5f));
        // The 0.6 second delay makes Open2 start just after keytag's 0.5 second turn has ended.
        Invoke("Open2", 0.6f);
    }
    public void Open2()
    {
        iTween.RotateTo(gameObject, iTween.Hash("isLocal", true, "z", -80));
        Destroy(this);  //コンポーネント自身を削除
    }
}
