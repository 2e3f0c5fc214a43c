/*
 * When an Enemy-tagged collider enters, iTween MoveBy slides the outer panels 1 unit and the inner
 * panels 1.5 units in opposite Z directions. The whole object is destroyed 1.5 s later.
 */
using UnityEngine;

public class SlideDoorOpen : MonoBehaviour {

    public GameObject outL;
    public GameObject outR;
    public GameObject inL;
    public GameObject inR;

    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Enemy")
        {
            iTween.MoveBy(outL, iTween.Hash("Z", -1));
            iTween.MoveBy(outR, iTween.Hash("Z", 1));
            iTween.MoveBy(inL, iTween.Hash("Z", -1.5));
            iTween.MoveBy(inR, iTween.Hash("Z", 1.5));
            Invoke("DestroyOBJ", 1.5f);
        }
    }

    void DestroyOBJ()
    {
        Destroy(gameObject);
    }
}
