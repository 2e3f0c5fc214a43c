/*
 * On player entry, teleports the female to its own fixed point, plays a sound and enables the
 * noise effect. After 0.3 s, NoiseOff turns the effect off and destroys this trigger.
 */
using UnityEngine;

public class WarpEnemy2 : MonoBehaviour
{
    public Transform female;
    public AudioSource audioSource;

    public UnityStandardAssets.ImageEffects.NoiseAndScratches noise;

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            female.transform.position = new Vector3(-28.23f, -0.07f, 6.27f);

            audioSource.Play();

            noise.enabled = true;

            Invoke("NoiseOff", 0.3f);
        }
    }

    void NoiseOff()
    {
        noise.enabled = false;
        Destroy(gameObject);
    }
}
