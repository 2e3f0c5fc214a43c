/*
 * On player entry, the door closes at smoothSpeed and locks, the female object is destroyed, and
 * the blood switch's Decal01 is called.
 */
using UnityEngine;

public class DoorClose_Dead : MonoBehaviour
{
    public GameObject female;
    public OntheBloodSwitch blood;
    public Door door;
    public float smoothSpeed;

    void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            door.smooth = smoothSpeed;
            door.open = false;
            door.isLocked = true;

            Destroy(female);

            blood.Decal01();
        }
    }
}
