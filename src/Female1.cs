/*
 * On player entry, activates obj and runs a short scare: it shows the female and filter canvas,
 * enables hideEnemyColl, turns on the noise effect and plays fx. The noise is switched off again
 * after 1 s.
 */
using UnityEngine;

using UnityStandardAssets.ImageEffects;

public class Female1 : MonoBehaviour
{
    public GameObject female;
    public GameObject filtercanvas;
    public NoiseAndScratches noise;
    public AudioSource audioSource;
    public AudioClip fx;
    public GameObject obj;
    public BoxCollider hideEnemyColl;
    void OnTriggerEnter(Collider col)
    {
        if(col.tag=="Player")
        {
            obj.SetActive(true);
            OnEffect();
        }
    }

    void OnEffect()
    {
        // Disabling this collider stops the scare from retriggering; the female and the filter
        // canvas stay active afterwards.
        gameObject.GetComponent<BoxCollider>().enabled = false;
        female.SetActive(true);
        filtercanvas.SetActive(true);
        hideEnemyColl.enabled = true;
        noise.enabled = true;
        audioSource.PlayOneShot(fx);
        Invoke("OffEffect", 1f);
    }

    void OffEffect()
    {
        noise.enabled = false;
    }
}
