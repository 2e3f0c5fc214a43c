/*
 * On the player's first entry it disables its own box collider, so it fires once, and calls the
 * enemy manager's EventCode.
 */
using UnityEngine;
public class S4_PlayerKill : MonoBehaviour
{
    public S4_EnemyMGR mgr;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Player")
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            mgr.EventCode();
        }
    }
}
