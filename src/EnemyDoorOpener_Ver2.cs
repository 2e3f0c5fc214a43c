/*
 * Opens each Door-tagged collider's Door, playing fx through that door's AudioSource, only when it
 * is still closed.
 */
using UnityEngine;

public class EnemyDoorOpener_Ver2 : MonoBehaviour
{
  public AudioClip fx;

  void OnTriggerEnter(Collider coll)
  {
    if (coll.tag == "Door" && !coll.GetComponent<Door>().open)
    {
      coll.GetComponent<AudioSource>().PlayOneShot(fx);
      coll.GetComponent<Door>().open = true;
    }
  }
}
