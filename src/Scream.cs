/*
 * Each time it is enabled, plays fx, then fx2 one second later, then loads 99_GameOver two seconds
 * after that.
 */
using UnityEngine;

public class Scream : MonoBehaviour {

    public AudioSource AS;
    public AudioClip fx;
    public AudioClip fx2;

    private void OnEnable()
    {
        AS.PlayOneShot(fx);
        Invoke("Next", 1f);
    }

    void Next()
    {
        AS.PlayOneShot(fx2);
        Invoke("Next2", 2f);
    }

    void Next2()
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene("99_GameOver");
    }
}
