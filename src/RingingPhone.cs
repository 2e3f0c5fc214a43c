/*
 * On the player's entry, starts the ring, activates stopColl and destroys this object so the ring
 * starts once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RingingPhone : MonoBehaviour
{
  public AudioSource audioSouce;
  public GameObject stopColl;

  private void OnTriggerEnter(Collider coll) {
    if (coll.tag == "Player") {
      audioSouce.Play();
      stopColl.SetActive(true);
      Destroy(this.gameObject);
    }
  }
}
