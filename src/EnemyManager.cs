/*
 * Starts audioSource once nearTheEnemy is set; playingSound stops later frames from restarting it,
 * and nothing here resets it.
 */
using UnityEngine;

public class EnemyManager : MonoBehaviour
{
  public bool nearTheEnemy;
  public bool playingSound;
  public AudioSource audioSource;
  
  void Update()
  {
    if(nearTheEnemy) {
        PlayBGM();
    }
  }
  
  void PlayBGM()
  {
    if(playingSound == false) {
      audioSource.Play();
      playingSound = true;
    }
  }
}
