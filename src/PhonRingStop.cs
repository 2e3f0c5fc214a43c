/*
 * When the player enters, stops the ringing audio and deactivates this trigger object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PhonRingStop : MonoBehaviour
{
  public AudioSource audioSource;
  
  private void OnTriggerEnter(Collider col) {
    {
        if(col.tag == "Player") {
        audioSource.Stop();
        gameObject.SetActive(false);
      }
    }
  }
}
