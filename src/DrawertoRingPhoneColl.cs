/*
 * On player entry, waits 6.66 seconds, then shows the license object, plays the AudioSource on the
 * HousePhone-tagged object, activates the ring stopper and destroys this trigger.
 */
using UnityEngine;

public class DrawertoRingPhoneColl : MonoBehaviour
{
    public GameObject license;
    public GameObject ringStopper;

    void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Player")
        {
            Invoke("RingRing", 6.66f);
        }
    }

    public void RingRing()
    {
        license.SetActive(true);

        GameObject.FindGameObjectWithTag("HousePhone").GetComponent<AudioSource>().Play();
        ringStopper.SetActive(true);

        Destroy(this.gameObject);
    }
}
