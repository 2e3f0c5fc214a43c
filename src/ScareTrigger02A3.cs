/*
 * Plays a death sequence on player entry. The player object is destroyed, the big guy and scare
 * camera appear, icons hide, audio starts, and the female is moved to a fixed point under a 0.1 s
 * noise flash. Chained Invokes then turn the camera, trigger Attack, show damage with a sound, tip
 * the camera up, enable blur, and load LoadToScene02.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ScareTrigger02A3 : MonoBehaviour
{
    public GameObject femal;
    public Transform female;
    public GameObject bigGuy;
    public Animator anim;
    public GameObject player;
    public GameObject scareCam;
    public GameObject damage;

    public AudioSource audioSource;
    public AudioClip fX;

    public GameObject icons;

    public UnityStandardAssets.ImageEffects.NoiseAndScratches noise;
    public AudioSource audio2;

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Player")
        {
            Destroy(player);

            bigGuy.SetActive(true);
            scareCam.SetActive(true);
            icons.SetActive(false);
            audio2.Play();

            noise.enabled = true;
            female.transform.position = new Vector3(-27.9742f, -0.07f, 8.5247f);

            Invoke("NoiseOff", 0.1f);
        }
    }

    void NoiseOff()
    {
        noise.enabled = false;

        Invoke("Rotate", 0.01f);
    }

    void Rotate()
    {
        iTween.RotateTo(scareCam, iTween.Hash("y", 0, "Time", 0.6));

        Invoke("Choke", 0.6f);
    }

    void Choke()
    {
        anim.SetTrigger("Attack");

        Invoke("Down", 1.1f);
    }

    void Down()
    {
        damage.SetActive(true);

        audioSource.PlayOneShot(fX);

        iTween.RotateTo(scareCam, iTween.Hash("x", -45, "Time", 0.5));

        // Needs an object tagged Finish that has a Blur component; otherwise this line throws.
        GameObject.FindGameObjectWithTag("Finish").GetComponent<UnityStandardAssets.ImageEffects.Blur>().enabled = true;

        Invoke("Next", 1.1f);
    }

    public void Next()
    {
        SceneManager.LoadScene("LoadToScene02");
    }
}
