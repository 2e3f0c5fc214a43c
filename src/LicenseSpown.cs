/*
 * Any collider that enters, with no tag check, reveals the license, starts the chasing female and
 * the sound, dims the light, and destroys model and cols.
 */
using UnityEngine;

public class LicenseSpown : MonoBehaviour {

    public GameObject license;
    public GameObject cols;
    public GameObject model;
    public GameObject ChasingFemale;
    public AudioSource audioSource;
    public Light lighting;

    private void OnTriggerEnter(Collider col) {
        license.SetActive(true);
        Destroy(model);
        ChasingFemale.SetActive(true);
        audioSource.Play();
        lighting.intensity = 0.15f;
        Destroy(cols);
    }
}
