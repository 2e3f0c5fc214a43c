/*
 * Destroys the female object when the player enters this trigger.
 */
using UnityEngine;

public class FemaleCrash : MonoBehaviour
{
    public GameObject female;

    void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            Destroy(female);
        }
    }
}
