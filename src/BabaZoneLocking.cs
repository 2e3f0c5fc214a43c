/*
 * When the player enters and the VentCrash wrench flag is set, shuts and locks the door, then
 * destroys Baba and this trigger.
 */
using UnityEngine;

public class BabaZoneLocking : MonoBehaviour
{
    public Door door;
    public VentCrash ventCrash;
    public GameObject Baba;

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player" && ventCrash.hasWrench)
        {
            door.open = false;
            door.isLocked = true;
            Destroy(Baba);
            Destroy(gameObject);
        }
    }
}
