/*
 * On the player's entry, swaps the painting; 13 seconds later the HousePhone rings and ringStopper
 * is switched on.
 */
using UnityEngine;

public class PCroomRingingPhoneColl : MonoBehaviour {
    public GameObject ringStopper, paintingIMG, paintingIMG2;
    private void OnTriggerEnter(Collider coll) {
        if(coll.tag == "Player") {
            paintingIMG.SetActive(false);
            paintingIMG2.SetActive(true);
            Invoke("RingRing", 13f);
        }
    }
    public void RingRing() {
        GameObject.FindGameObjectWithTag("HousePhone").GetComponent<AudioSource>().Play();
        ringStopper.SetActive(true);
        // Destroying happens only after the ring, so the delayed call still runs on this object.
        Destroy(gameObject);
    }
}
