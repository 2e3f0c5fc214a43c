/*
 * Each Player-tagged entry plays attackSound once and calls playerHealth.Damaged, so repeated
 * entries deal repeated damage.
 */
using UnityEngine;

public class Damage : MonoBehaviour
{
  public PlayerHealth playerHealth;
  public AudioSource audioSource;
  public AudioClip attackSound;

  void OnTriggerEnter(Collider col)
  {
    if (col.tag == "Player") {
      audioSource.PlayOneShot(attackSound);
      playerHealth.Damaged();

    }
  }
}
