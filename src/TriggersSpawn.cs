/*
 * Activates Colls on every Player-tagged entry; this trigger stays in place.
 */
using UnityEngine;

public class TriggersSpawn : MonoBehaviour
{
  public GameObject Colls;

  void OnTriggerEnter(Collider col)
  {
    if (col.tag == "Player") {
      Colls.SetActive(true);
    }
  }
}
