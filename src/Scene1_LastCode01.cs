/*
 * On player entry, disables its own collider and activates secondColl. After 0.1 s it freezes the
 * player by disabling PlayerController and CharacterController for 0.4 s, then shows the female
 * for 0.3 s and destroys itself.
 */
using UnityEngine;

public class Scene1_LastCode01 : MonoBehaviour
{
    public GameObject female;
    public GameObject secondColl;
    public PlayerController ctr;
    public CharacterController chara;

    void OnTriggerEnter(Collider coll)
    {
        if(coll.tag == "Player")
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;
            secondColl.SetActive(true);
            Invoke("SpawnE", 0.1f);
        }
    }

    void SpawnE()
    {
        ctr.enabled = false;
        chara.enabled = false;
        Invoke("SpawnE2", 0.4f);
    }
    /// <summary>
    /// Timeline from entry: control returns and the female appears at 0.5 s, and she is hidden at
    /// 0.8 s.
    /// </summary>
    void SpawnE2()
    {
        ctr.enabled = true;
        chara.enabled = true;
        female.SetActive(true);
        Invoke("HydeFemale", 0.3f);
    }

    void HydeFemale()
    {
        female.SetActive(false);
        Destroy(gameObject);
    }
}
