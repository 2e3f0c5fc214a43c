/*
 * On the player's entry, records one more hit in the shared health flags, plays a sound and shows
 * the noise effect for three seconds.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public class FemaleDamageAera : MonoBehaviour {
    public NoiseAndScratches noise;
    public House_PlayerHealth health;
    public AudioSource audioSource;

    private void OnTriggerEnter(Collider coll) {
        if(coll.tag == "Player") {
            // Flags fill in order, so the third hit sets damage3, which House_PlayerHealth.Update
            // turns into death.
            if(!health.damage1) {
                health.damage1 = true;
            } else if(health.damage1 && !health.damage2) {
                health.damage2 = true;
            } else if (health.damage2 && !health.damage3) {
                health.damage3 = true;
            }

            noise.enabled = true;
            audioSource.Play();

            Invoke("NoiseOff", 3f);
        }
    }

    private void NoiseOff() {
        noise.enabled = false;
    }
}
