/*
 * Toggles the assigned door on a Door-tagged entry, but only while chaseOff reports the player in
 * sight.
 */
using UnityEngine;

public class HidingDoorOpener : MonoBehaviour
{
  public Door door;
  public ChaseOff chaseOff;

  void Start()
  {
  }

  void Update()
  {
  }

  void OnTriggerEnter(Collider doorCol)
  {
    if (doorCol.tag == "Door" && chaseOff.inSight == true)
    {
      door.ChangeDoorState();
    }
  }
}
