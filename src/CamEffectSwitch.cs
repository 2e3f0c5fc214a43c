/*
 * Works as a one-shot trigger. On a Player entry, it disables this object's BoxCollider and turns
 * on the MotionBlur and Vortex effects of the camera tagged MainCamera.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class CamEffectSwitch : MonoBehaviour
{
    private GameObject cam;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.FindGameObjectWithTag("MainCamera");
    }

    private void OnTriggerEnter(Collider coll)
    {
        if (coll.tag == "Player")
        {
            gameObject.GetComponent<BoxCollider>().enabled = false;

            cam.GetComponent<MotionBlur>().enabled = true;
            cam.GetComponent<Vortex>().enabled = true;
        }
    }

}
