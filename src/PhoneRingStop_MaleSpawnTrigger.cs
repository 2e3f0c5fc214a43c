/*
 * On the player's entry, stops the ringing, flags the door as unlocked and open, and brightens the
 * light; two seconds later the male and maleStarter appear and both triggers are destroyed.
 */
using UnityEngine;

public class PhoneRingStop_MaleSpawnTrigger : MonoBehaviour {
    public GameObject male, maleStarter,stopCol;
    public AudioSource audioSource;
    public Door door;
    public Light lighting;

    private void OnTriggerEnter(Collider coll) {
        if(coll.tag == "Player") {
            audioSource.Stop();
            door.isLocked = false;
            door.open = true;
            lighting.intensity = 0.7f;
            Invoke("IsSpawn", 2f);
        }
    }
    private void IsSpawn() {
        male.SetActive(true);
        maleStarter.SetActive(true);
        Destroy(stopCol);
        Destroy(gameObject);
    }
}
