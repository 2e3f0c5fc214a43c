/*
 * On a Player-tagged entry, activates Bom and destroys this trigger object, so the bomb is spawned
 * once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BomSpawn : MonoBehaviour
{
  public GameObject Bom;
  
  private void OnTriggerEnter(Collider col) {
    {
      if (col.tag == "Player") {
        Bom.SetActive(true);
        Destroy(this.gameObject);
      }
    }
  }
}
