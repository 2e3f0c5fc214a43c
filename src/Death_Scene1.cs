/*
 * When the player enters, disables its own box collider so the trigger fires once, hides the icons
 * and the player, and shows the death room. After 0.2 s it starts Dead1's sequence.
 */
using UnityEngine;

public class Death_Scene1 : MonoBehaviour
{
    public GameObject DeathRoom;

    public Dead1 deadCode;
    public GameObject player;
    public GameObject icons;
    
    void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Player")
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            icons.SetActive(false);
            DeathRoom.SetActive(true);          
            player.SetActive(false);
            Invoke("Next", 0.2f);
        }
    }

    void Next()
    {
        deadCode.DeadEve1();
    }
}
