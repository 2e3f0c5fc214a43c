/*
 * When an Enemy-tagged collider enters, opens the assigned door and removes only this component.
 */
using UnityEngine;

public class EnemyOpenTheDoor : MonoBehaviour
{
  public Door door;
  
  void OnTriggerEnter(Collider col)
  {
     if (col.tag == "Enemy") {
       door.open = true;
       Destroy(this);  
     }
  }
}
