using UnityEngine;

public class SoundCheck : MonoBehaviour {

    private AudioSource AS;

	// Use this for initialization
	void Start () {
        AS = GetComponent<AudioSource>();
	}

    // Update is called once per frame
    void Update () {

        // Key 1 replays the clip from the start each time it is pressed.
        if (Input.GetKeyDown("1"))
        {
            AS.Play();
        }

    }
}
