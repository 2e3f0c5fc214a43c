/*
 * On player entry, teleports the female to a fixed point, plays a sound and turns on the noise
 * effect. After 0.2 s, NoiseOff disables the effect and destroys this trigger, so it fires once.
 */
using UnityEngine;

public class WarpEnemy : MonoBehaviour
{
    public Transform female;
    public AudioSource audioSource;

    public UnityStandardAssets.ImageEffects.NoiseAndScratches noise;

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            female.transform.position = new Vector3(-28.93f, -0.07f, 3.2f);

            audioSource.Play();

            noise.enabled = true;

            Invoke("NoiseOff", 0.2f);
        }
    }

    void NoiseOff()
    {
        noise.enabled = false;
        Destroy(gameObject);
    }
}
