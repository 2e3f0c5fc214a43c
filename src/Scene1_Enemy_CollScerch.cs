/*
 * On the player's first entry it disables this trigger, hides hideColl and tells the scene-one
 * enemy manager to start chasing.
 */
using UnityEngine;

public class Scene1_Enemy_CollScerch : MonoBehaviour
{
    public EnemyManager_Scene1 mgr;
    public GameObject hideColl;
   private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            hideColl.SetActive(false);
            mgr.Chasing();
        }
    }
}
