/*
 * A player entering turns on the GoToPlayer chase and removes this one-shot trigger.
 */
using UnityEngine;

public class MaleMoving : MonoBehaviour {

    public GoToPlayer go;

    private void OnTriggerEnter(Collider coll) {
        if(coll.tag == "Player") {
            go.enabled = true;
            Destroy(gameObject);
        }
    }
}
