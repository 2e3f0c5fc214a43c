/*
 * On a Player-tagged entry, plays audioSource, hides Bom and destroys this trigger object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BomDelite : MonoBehaviour
{
  public GameObject Bom;
  public AudioSource audioSource;
  
  private void OnTriggerEnter(Collider col) {
    {
      if (col.tag == "Player") {
        audioSource.Play();
        Bom.SetActive(false);
        Destroy(this.gameObject);
      }
    }
  }
}
