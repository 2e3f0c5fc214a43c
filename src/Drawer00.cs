/*
 * Each frame it checks the door's Door component. The first time open is true it plays fx on the
 * main camera, slides this object over 1.6 s, puts door on layer 0 and removes itself.
 */
using UnityEngine;

public class Drawer00 : MonoBehaviour
{
   public GameObject door;
    public AudioClip fx;
    bool isDrawed = false;


    void Update()
    {
        if (!isDrawed)
        {
            if (door.GetComponent<Door>().open)
            {
                isDrawed = true;
                GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>().PlayOneShot(fx);
                iTween.MoveTo(this.gameObject, iTween.Hash("z", -0.5, "isLocal", true, "time", 1.6f));
                door.layer = 0;
                Destroy(this);
            }
        }
    }
}
