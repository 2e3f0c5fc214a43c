/*
 * On the player's entry, disables its own BoxCollider, activates spawnOBJ, enables chaseOffTrig
 * and the dump component, and sets the public spawned and layerOn flags to true.
 */
using UnityEngine;

public class SpawnOBJTrigger : MonoBehaviour {

    public GameObject spawnOBJ;
    public BoxCollider chaseOffTrig;

    public Dump_patEnable dump;

    public bool spawned;

    public bool layerOn;

    private void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Player")
        {
            GetComponent<BoxCollider>().enabled = false;
            spawnOBJ.SetActive(true);
            chaseOffTrig.enabled = true;
            spawned = true;
            layerOn = true;
            dump.enabled = true;
        }
    }
}
