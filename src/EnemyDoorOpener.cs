/*
 * Sets open on the Door component of each Door-tagged collider this trigger touches.
 */
using UnityEngine;

public class EnemyDoorOpener : MonoBehaviour {

 void OnTriggerEnter (Collider coll) {
   if (coll.tag == "Door") {
     coll.GetComponent<Door>().open = true;

   }
 }
}
