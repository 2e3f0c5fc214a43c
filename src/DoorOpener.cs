/*
 * When a Door-tagged collider enters, calls ChangeDoorState on the assigned door rather than on
 * that collider.
 */
using UnityEngine;

public class DoorOpener : MonoBehaviour
{
  public Door door;

  void Start()
  {
  }

    void Update()
    {
    }

    void OnTriggerEnter(Collider doorCol) {
        if (doorCol.tag == "Door")
        {
            door.ChangeDoorState();
        }
    }
}
