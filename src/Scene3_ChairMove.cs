/*
 * When the player enters, it swaps chair c1 for c1a and then removes the trigger object.
 */
using UnityEngine;

public class Scene3_ChairMove : MonoBehaviour
{
    public GameObject c1;
    public GameObject c1a;

    private void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Player")
        {
            // Destroy takes effect at frame end; turning the collider off first stops more trigger
            // calls before then.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            c1.SetActive(false);
            c1a.SetActive(true);
            Destroy(gameObject);
        }
    }
}
