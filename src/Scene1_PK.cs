/*
 * Fires once on player contact, disabling itself and running the kill motion.
 */
using UnityEngine;

public class Scene1_PK : MonoBehaviour
{
    public KillMotion_Scene1 killCode;
    
    private void OnTriggerEnter(Collider player)
    {
        if(player.tag == "Player")
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            killCode.Kill();
        }

    }
}
